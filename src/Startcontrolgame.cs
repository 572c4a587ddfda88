/*
 * Drives the start menu buttons. It hides the how-to-play and thanks panels on Start, shows or
 * hides each panel from its buttons, quits the application, and opens the store page for rating.
 */
using UnityEngine;

public class Startcontrolgame : MonoBehaviour
{
    public GameObject howtoplay;

    public GameObject specialthanks;
    // Use this for initialization
    void Start()
    {
        howtoplay.SetActive(false);
        specialthanks.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Application.Quit has no effect in the editor.
    /// </summary>
    public void Exitgame() {
        Application.Quit();
    }

    public void HowToPLLay()
    {
        howtoplay.SetActive(true);
    }
    public void EXITHowToPLLay()
    {
        howtoplay.SetActive(false);
    }

    public void Ratgame()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.rallefen.aircraftcombathome");

    }

    public void think()
    {
        specialthanks.SetActive(true);
    }
    public void EXIthink() {
        specialthanks.SetActive(false);
    }
}
