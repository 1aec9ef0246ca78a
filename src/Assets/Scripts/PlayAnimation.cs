using UnityEngine;

public class PlayAnimation : MonoBehaviour {

    public Animator animator;
    public string animationName;
    // Use this for initialization
    void Start () {
	}
    /// <summary>
    /// Replays animationName each time the object is enabled. Layer -1 plays the first state with
    /// that name.
    /// </summary>
    private void OnEnable()
    {
        animator.Play(animationName, -1);
    }

    // Update is called once per frame
    void Update () {
		
	}
}
