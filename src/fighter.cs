using UnityEngine;

/// <summary>
/// Receives the messages that combat and help send and plays the matching animation. Covered and
/// Uncovered arrive on every GUI pass, so only a change of guard plays, and a punch is not cut
/// short by idle.
/// </summary>
public class fighter : MonoBehaviour {
    private bool iscovered;

    void Attack(string move)
    {
        GetComponent<Animation>().CrossFade(move);
    }

    void Covered()
    {
        if (!iscovered)
        {
            iscovered = true;
            GetComponent<Animation>().CrossFade("block");
        }
    }

    void Uncovered()
    {
        if (iscovered)
        {
            iscovered = false;
            GetComponent<Animation>().CrossFade("idle");
        }
    }
}
