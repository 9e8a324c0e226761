using Mirror;
using UnityEngine;


public class Logica : NetworkBehaviour
{
    public GameObject dropZone;
    public GameObject descarte;

    private void Awake()
    {
        dropZone = GameObject.Find("DropZone");
        descarte = GameObject.Find("Descarte");

    }

    public bool cartaJugada()
    {
        //Comprobar que haya carta en el DropZoneBattle
        if (dropZone.transform.childCount > 0) return true;
        return false;
    }

    /// <summary>
    /// Every child of the discard pile counts as one energy, and the total must equal the
    /// discounted price exactly. With a price of 3, three discarded cards pay and four do not.
    /// </summary>
    public bool puedePagarla()
    {
        //Siempre toma la posicion 0 del dropzone

        int energiaEnDescarte = descarte.transform.childCount;

        Carta c = dropZone.transform.GetChild(0).GetComponent<CardHandler>().getCarta();

        //Calcula descuentos.
        int precioConDescuentos = hacerDescuentos(c);
        //Pueda pagarla (tiene costos suficientes en descarte)
        if (energiaEnDescarte == precioConDescuentos)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// First-stage cards and cards with no evolution line pay full price.
    /// </summary>
    public int hacerDescuentos(Carta c)
    {
        int precio = c.getPrecio();

        if (c.getEv1() == "") return precio;
        if (c.getEv1() == c.getNombre()) return precio;

        // Each discarded card named like an earlier stage takes 1 off, duplicates included. No
        // lower bound is applied.
        if (c.getEv2() == c.getNombre())
        {
            //Debo comprobar que la ev1 está presente en el descarte, si esta se le resta un precio.
            for (int i = 0; i < descarte.transform.childCount; i++)
            {
                Carta temp = descarte.transform.GetChild(i).GetComponent<CardHandler>().getCarta();
                if (c.getEv1() == temp.getNombre())
                {
                    precio = precio - 1;
                }
            }
        }

        // Example: a stage-3 card priced 4 with one ev1 and one ev2 in the discard costs 2.
        if (c.getEv3() == c.getNombre())
        {
            //Debo comprobar que la ev1 y la ev2 esten presentes en el descarte, por cada una se le resta 1 al precio

            for (int i = 0; i < descarte.transform.childCount; i++)
            {
                Carta temp = descarte.transform.GetChild(i).GetComponent<CardHandler>().getCarta();
                if (c.getEv1() == temp.getNombre() || c.getEv2() == temp.getNombre())
                {
                    precio = precio - 1;

                }
            }
        }

        return precio;
    }


}
