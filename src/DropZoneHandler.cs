using UnityEngine;
using UnityEngine.EventSystems;

public class DropZoneHandler : MonoBehaviour  // especificarle a las drop zone si soportan 1 card o varias.
{
    //cant maxima de cartas soportadas
    public int cantMaxSoportada;


    /// <summary>
    /// Every child transform counts, so any non-card child also takes a slot.
    /// </summary>
    public bool tengoEspacio()
    {
        
        if (this.transform.childCount < cantMaxSoportada)
        {
            return true;
        }
        else
        {
            return false;
        }

    }


}
