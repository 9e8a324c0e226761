// The start: one round of the game on the host's screen, with the rival joined on a second connection.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

Escena escena = new Escena();
escena.robar();
Console.WriteLine("Reparto: " + Escena.mostrar(escena.areaJugador));
Console.WriteLine("Reparto: " + Escena.mostrar(escena.areaEnemigo));

// The host pays a first-stage card from its hand with as many other cards on the discard pile as it costs.
GameObject jugada = escena.primeraEtapa();
GameObject[] otras = Escena.cartas(escena.areaJugador).Where(c => c != jugada).ToArray();
Escena.arrastrar(otras[0], escena.mano, 0);
Console.WriteLine("Mueve a la mano: " + Escena.mostrar(escena.mano));
for (int i = 1; i <= Escena.carta(jugada).getPrecio(); i++) Escena.arrastrar(otras[i], escena.descarte, i);
Console.WriteLine("Descarta: " + Escena.mostrar(escena.descarte));
Escena.arrastrar(jugada, escena.dropZone, 0);
Console.WriteLine("Juega: " + Escena.mostrar(escena.dropZone));
escena.botonConfirmar.GetComponent<ConfirmScript>().OnClick();
Console.WriteLine("Confirma el host: " + escena.gameManager.GetComponent<GameManager>().getQuiereJugar());

GameObject jugadaRival = escena.areaEnemigo.transform.GetChild(0).gameObject;
escena.rival.CmdPlayCard(jugadaRival);
Console.WriteLine("Juega el rival: " + Escena.mostrar(escena.dropZoneEnemigo));
escena.rival.CmdBotonOkPresionado(true, false);
bool dorso = jugadaRival.transform.GetChild(12).GetComponent<Image>().color.a == 1;
Console.WriteLine("Confirma el rival; su carta queda " + (dorso ? "de dorso" : "boca arriba"));

jugada.GetComponent<TargetClick>().OnTargetClick();
escena.areaEnemigo.transform.GetChild(0).GetComponent<TargetClick>().OnTargetClick();
escena.jugador.CmdIncrementClick(jugada);
Console.WriteLine("Clics en " + Escena.carta(jugada).getNombre() + ": " + jugada.GetComponent<IncrementClick>().NumberOfClicks);
Console.Write("Consola: ");
escena.consola.SendMessage("OnGUI");
