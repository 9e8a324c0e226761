using Mirror;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class DragDrop : NetworkBehaviour 
{
    private bool isDraggable = true;
    private bool isDragging;
    public GameObject Canvas;

    private GameObject startParent;
    private Vector2 startPosition;

    public PlayerManager PlayerManager;

    private GameObject dropZone;
    private bool isOverDropZone;

    private float posX;

   
    private void Start()
    {
        Canvas = GameObject.Find("Main Canvas");
        // Only the owning client's copy of a card can be dragged.
        if (!hasAuthority)
        {
            isDraggable = false;
        }
    }

    /// <summary>
    /// Call this only while over a drop zone, since dropZone is null otherwise. Objects without a
    /// DropZoneHandler never accept a card.
    /// </summary>
    public bool dropZoneAvailable()
    {
        if(dropZone.transform.TryGetComponent(out DropZoneHandler dropZoneHandler))
        {
            if (dropZoneHandler.tengoEspacio())
                return true;
            else
                return false;
        }
        return false;
    }

    public GameObject getDropZone()
    {
        return dropZone;
    }

   
    /// <summary>
    /// Any collision counts as a drop zone, and leaving any collider clears it.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D collision)
    {
        isOverDropZone = true;
        dropZone = collision.gameObject;
    }

    private void OnCollisionExit2D(Collision2D collision)
    {
        isOverDropZone = false;
        dropZone = null;

    }
   
    public void StartDrag() //Empezar a draggear
    {
        if (!isDraggable)
            return;
        isDragging = true;

        // This runs before Update reparents the card to the canvas, so it records the card's real
        // origin.
        startParent = this.transform.parent.gameObject;
        startPosition = this.transform.position;

    }
    

    public void EndDrag()
    { //Finalizar el drag
        if (!isDraggable)
            return;
        isDragging = false;
        
        // The card goes before the first child whose x is right of the pointer's last position, or
        // at the end when there is none.
        int index = isOverDropZone ? dropZone.transform.childCount : startParent.transform.childCount;
        if (isOverDropZone) //Si el final del drag fue sobre un dropZone
        {
            for(int i = 0; i < dropZone.transform.childCount; i++)
            {
                if(posX < dropZone.transform.GetChild(i).position.x)
                {
                    index = i;
                    break;
                }
            }

            if (dropZoneAvailable()) //Si el dropZone tiene lugar hago el intento de establecer el padre a este.
            {
                transform.SetParent(dropZone.transform,false);
                transform.SetSiblingIndex(index);

            }
            else //Si no lo tiene, vuelvo a la posición inicial y al padre inicial.
            {
                this.transform.position = startPosition;
                this.transform.SetParent(startParent.transform,false);
                return;
                
            }

            if (dropZone.transform.TryGetComponent(out DropZoneHandler dropZoneHandler)) //LA CARTA SE JUEGA AL BATTLE COMPLETO EL TEMA DE ENVIAR LA CARTA Y EL OBJETO AL SERVER
            {

                // A one-slot zone that is now full has just received this card, so the card is
                // played.
                if (dropZoneHandler.cantMaxSoportada == 1 && !dropZoneHandler.tengoEspacio())
                {
                    NetworkClient.localPlayer.gameObject.GetComponent<PlayerManager>().CmdPlayCard(this.gameObject);
                }


                // The six-slot zone is the hand, and moves within it are reported separately.
                if (dropZoneHandler.cantMaxSoportada == 6) //Se reordena la mano LOC
                {
                    NetworkClient.localPlayer.gameObject.GetComponent<PlayerManager>().CmdMoveCard(this.gameObject);

                }

            }
        }
        

        else //Si no fue sobre un dropZone, vuelvo el objeto a la posicion y padre inicial
        {
            
            for(int i = 0; i < startParent.transform.childCount; i++)
            { 
                if(posX < startParent.transform.GetChild(i).position.x)
                {
                    index = i;
                    break;
                }
            }

            this.transform.position = startPosition;
            transform.SetParent(startParent.transform,false);
            transform.SetSiblingIndex(index);


        }



    }

    private void Update()
    {
        if (isDragging)
        {
            // posX is only updated here, so EndDrag uses the pointer's x from the last frame of
            // the drag.
            transform.position = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            posX = Input.mousePosition.x;
            // worldPositionStays true keeps the card under the pointer while it leaves its
            // original parent.
            transform.SetParent(Canvas.transform, true);
        }

    }
}
