/*
 * Writes chat lines to chatText. It sets a fixed line for the start blind, and in any Update where
 * isPlaying holds and waitCount2 rose since the last frame, it picks the playFast line at
 * waitCount mod 4.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChatAI : MonoBehaviour
{
    public Text chatText;
    public bool isPlaying;
    public int waitCount;
    public int waitCount2;
    int lastWaitCount2;
    string[] playFast = { "Play fast!", "Come on, play fast", "Hurry up yaar!", "Why so slow? Play fast" };

    public void playOnStartBlind()
    {
        chatText.text = "All start blind, good luck!";
    }

    void Update()
    {
        if (isPlaying && waitCount2 > lastWaitCount2)
        {
            chatText.text = playFast[waitCount % playFast.Length];
        }
        lastWaitCount2 = waitCount2;
    }
}
