using UnityEngine;

public class Character_Control : MonoBehaviour
{
    public static bool StartMove;//a move was asked for
    public static bool OnMove;//walking
    public static bool nowgoal;//set by a level's goal
    public float speed = 5f;

    void Update()
    {
        // A move spends one shoe and walks to the cursor.
        if (StartMove)
        {
            // Cleared at once, so one request spends exactly one shoe.
            StartMove = false;
            CoinManager.Instance.SetShoedata(CoinManager.Instance.Shoedata - 1);
            OnMove = true;
        }
        if (OnMove)
        {
            transform.position = Vector3.MoveTowards(transform.position, MainControl.Cursordestination, speed * Time.deltaTime);
            // MoveTowards returns the target itself once within a step, so exact equality ends the
            // walk.
            if (transform.position == MainControl.Cursordestination)
            {
                OnMove = false;
            }
        }
    }
}
