using UnityEngine;
using UnityEngine.UI;

public class CardFlipper : MonoBehaviour
{
    public Sprite CardFront;
    public Sprite CardBack;

    /// <summary>
    /// Children 12 and 13 are shown or hidden through their alpha, and child 12's alpha is the
    /// face-down test. The prefab's child order must match these indexes.
    /// </summary>
    public void Flip()
    {
        // card is face down
        if (gameObject.transform.GetChild(12).GetComponent<Image>().color.a == 1)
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
