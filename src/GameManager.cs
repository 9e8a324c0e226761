/*
 * Owns the shared Database, built in Awake from CSV files under Application.dataPath, together
 * with the local and rival readiness flags.
 */
using Mirror;
using System.Collections.Generic;
using UnityEngine;

public class GameManager : NetworkBehaviour
{
    public Database db;
    private bool iniciado;
    public bool quiereJugar;
    public bool quiereJugarRival;
    public bool dealt;

    public GameObject dropZone;

    private void Awake()
    {
        db = new Database(Application.dataPath);
        dropZone = GameObject.Find("DropZone");
    }


    public List<Carta> getCartas()
    {
        // Each call removes ten more cards from the shared deck, so repeated calls return
        // different hands.
        return db.cargarManoInicial();
    }

    public bool getQuiereJugar()
    {
        return this.quiereJugar;
    }

    public bool getQuiereJugarRival()
    {
        return this.quiereJugarRival;
    }

    public void setOk(bool valor)
    {
        this.quiereJugar = valor;

    }
    public void setOkRival(bool valor)
    {
        this.quiereJugarRival = valor;
        // Logs every change to the rival's readiness flag.
        Debug.Log("Dentro de GameManager haciendo = SetOKRival con valor= " + valor);

    }

    public bool getIniciado()
    {
        return this.iniciado;
    }

}
