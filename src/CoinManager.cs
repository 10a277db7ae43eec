/*
 * Keeps coins, moves left and the furthest stage on the Instance set in Awake, and copies coins
 * and moves into the static Fake fields on every change made through its setters. LoadOpenS reads
 * stage, coins and okad from ZPlayerPrefs, with 0 for any that is absent, and returns the stage.
 * Savelove writes only coins and stage and then saves, so moves and okad are never written here.
 */
using UnityEngine;

public class CoinManager : MonoBehaviour
{
    public static CoinManager Instance;
    /// HUD copies of Love and Shoedata.
    public static int FakeLove;
    public static int FakeShoedata;
    public int Love;//coins
    public int Shoedata;//moves left
    public int OpenS;//furthest unlocked stage
    public int okad;//ad removal bought; 0 while ads are on

    void Awake()
    {
        Instance = this;
    }

    public void SetShoedata(int n)
    {
        Shoedata = n;
        FakeShoedata = Shoedata;
    }

    public void addLove()
    {
        Love += 1;
        FakeLove = Love;
    }

    public void lesslove(int n)
    {
        Love -= n;
        FakeLove = Love;
    }

    public void addOpenS()
    {
        OpenS += 1;
    }

    public int LoadOpenS()
    {
        OpenS = ZPlayerPrefs.GetInt("OpenS", 0);
        Love = ZPlayerPrefs.GetInt("Love", 0);
        FakeLove = Love;
        okad = ZPlayerPrefs.GetInt("okad", 0);
        return OpenS;
    }

    public void Savelove()
    {
        ZPlayerPrefs.SetInt("Love", Love);
        ZPlayerPrefs.SetInt("OpenS", OpenS);
        ZPlayerPrefs.Save();
    }
}
