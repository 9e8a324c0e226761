using UnityEngine;
using UnityEngine.UI;

public class CardFlipper : MonoBehaviour
{
    public Sprite CardFront;
    public Sprite CardBack;

    /// <summary>
    /// Child 11's alpha is the face-up test; children 12 and 13 are shown or hidden through their
    /// alpha. The prefab's child order must match these indexes.
    /// </summary>
    public void Flip()
    {
        // card is face up
        if (gameObject.transform.GetChild(11).GetComponent<Image>().color.a == 1)
        {
            gameObject.transform.GetChild(12).GetComponent<Image>().color = new Color32(255, 255, 225, 0);
            gameObject.transform.GetChild(13).GetComponent<Image>().color = new Color32(255, 255, 225, 0);

        }
        else
        {
            gameObject.transform.GetChild(12).GetComponent<Image>().color = new Color32(255, 255, 225, 255);
            gameObject.transform.GetChild(13).GetComponent<Image>().color = new Color32(255, 255, 225, 255);

        }
    }
}
