/*
 * Writes an amount and an action label into its two Text fields in one call.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoneySend : MonoBehaviour
{
    public Text amountText;
    public Text actionText;

    public void setAomount(string amount, string action)
    {
        amountText.text = amount;
        actionText.text = action;
    }
}
