// Stand-in for the Unity engine: the camera ray and a raycast onto the ground plane y = 0, which stands in
// for the levels' ground, as the level prefabs are blank.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        /// <summary>
        /// The first camera on an active object of the scene.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject gameObject in Player.objects)
                {
                    Camera camera = gameObject.GetComponent<Camera>();
                    if (camera != null && gameObject.activeSelf)
                    {
                        return camera;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Screen point (x, y) looks straight down onto the ground point (x/100, 0, y/100).
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(new Vector3(position.x / 100f, 10f, position.y / 100f), new Vector3(0f, -1f, 0f));
        }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
    }

    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask)
        {
            return mask.value;
        }

        public static implicit operator LayerMask(int value)
        {
            LayerMask mask = new LayerMask();
            mask.value = value;
            return mask;
        }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            if (ray.direction.y >= 0f)
            {
                return false;
            }
            float distance = -ray.origin.y / ray.direction.y;
            hitInfo.point = new Vector3(ray.origin.x + ray.direction.x * distance, 0f, ray.origin.z + ray.direction.z * distance);
            return distance <= maxDistance;
        }
    }
}
