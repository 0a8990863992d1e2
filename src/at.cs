/*
 * Saves the player's stats and position to PlayerPrefs and offers a save prompt. Start loads
 * stored values into info through Get_save. Pressing K sets demande_save, and OnGUI then pauses
 * time, frees the cursor and disables both mouse-look scripts on Main Camera while showing Oui and
 * Non buttons. Either button re-enables the scripts and relocks the cursor. Oui also calls save
 * and sets saved, which shows a message until WaitSave clears it after three seconds.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class at : MonoBehaviour
{
    /// <summary>
    /// Player component whose stats and transform are read by save and overwritten by Get_save.
    /// </summary>
    public Personnage info;
    /// <summary>
    /// Set by K and cleared by either button; while true, OnGUI redraws the prompt every frame.
    /// </summary>
    public bool demande_save;
    /// <summary>
    /// Keeps the confirmation message visible until WaitSave resets it.
    /// </summary>
    bool saved;

    public void Start ()
    {
       
        Get_save();
        demande_save = false;
        saved = false;
        
    }
    public void Update () {  
			if (Input.GetKey("k"))
          	    demande_save = true;   
		   
           
    }
    public void OnGUI() {

        if (demande_save == true) {
            GUI.Box(new Rect(Screen.width / 2 - 300, Screen.height - 100, 600, 30), "Tu veux sauvegarder ? Mytho");
            // Zero timeScale also halts both rotation scripts, which only run while timeScale
            // equals 1.
            Time.timeScale = 0f;
            Time.fixedDeltaTime = 0f;
            Screen.showCursor = true;
            Screen.lockCursor = false;

            // Main Camera is looked up by name on every call, so renaming it breaks this prompt.
            GameObject.Find("Main Camera").GetComponent<rotationHorizontal>().enabled = false;
            GameObject.Find("Main Camera").GetComponent<rotationVertical>().enabled = false;

            if (GUI.Button(new Rect(Screen.width / 2 - 20, Screen.height / 2 - 80, 180, 40), "Oui"))
            {
                save();
                saved = true;
                GameObject.Find("Main Camera").GetComponent<rotationHorizontal>().enabled = true;
                GameObject.Find("Main Camera").GetComponent<rotationVertical>().enabled = true;
                demande_save = false;
                // Only the fixed step is reset here; timeScale is left at the value set above.
                Time.fixedDeltaTime = 0.02f;
                Screen.showCursor = false;
                Screen.lockCursor = true;
            }

            if (GUI.Button(new Rect(Screen.width / 2 - 200, Screen.height / 2 - 80, 180, 40), "Non"))
            {
                GameObject.Find("Main Camera").GetComponent<rotationHorizontal>().enabled = true;
                GameObject.Find("Main Camera").GetComponent<rotationVertical>().enabled = true;

                demande_save = false;
                Time.fixedDeltaTime = 0.02f;
                Screen.showCursor = false;
                Screen.lockCursor = true;
            }

        }
        if (saved == true) {
            GUI.Box(new Rect(Screen.width / 2 - 300, Screen.height - 100, 600, 30), "A ta place j'aurais pas sauvegardé..");
            // This runs on every OnGUI pass while saved is true, so several WaitSave coroutines
            // may overlap; the first one to finish clears the flag.
            StartCoroutine(WaitSave(3));
        }

    }

    public IEnumerator WaitSave(float sec) {
        yield return new WaitForSeconds(sec);
        saved = false;
    }
    public void save() {

        // Each key matches one that Get_save reads back.
        PlayerPrefs.SetInt("vie_ini", info.vie_initiale);
        PlayerPrefs.SetInt("vie_max", info.vie_maximale);
        PlayerPrefs.SetInt("exp_ini", info.exp_initiale);
        PlayerPrefs.SetInt("exp_max", info.exp_maximale);
        PlayerPrefs.SetInt("keys", info.keys);
        PlayerPrefs.SetInt("lvl", info.lvl);

        PlayerPrefs.SetFloat("posx",info.transform.position.x);
        PlayerPrefs.SetFloat("posy",info.transform.position.y);
        PlayerPrefs.SetFloat("posz",info.transform.position.z);

    }
    public void Get_save() {

        // GetInt returns 0 for a missing key, so a stored 0 also falls back to the default; lvl 0
        // reloads as 1.
        if (PlayerPrefs.GetInt("vie_ini") != 0)
            info.vie_initiale = PlayerPrefs.GetInt("vie_ini");
        else
            info.vie_initiale = 100;
        if (PlayerPrefs.GetInt("vie_max") != 0)
            info.vie_maximale = PlayerPrefs.GetInt("vie_max");
        else
            info.vie_maximale = 100;
        if (PlayerPrefs.GetInt("exp_ini") != 0)
            info.exp_initiale = PlayerPrefs.GetInt("exp_ini");
        else
            info.exp_initiale = 0;
        if (PlayerPrefs.GetInt("exp_max") != 0)
            info.exp_maximale = PlayerPrefs.GetInt("exp_max");
        else
            info.exp_maximale = 100;
        if (PlayerPrefs.GetInt("keys") != 0)
            info.keys = PlayerPrefs.GetInt("keys");
        else
            info.keys = 0;
        if (PlayerPrefs.GetInt("lvl") != 0)
            info.lvl = PlayerPrefs.GetInt("lvl");
        else
            info.lvl = 1;

        // Each axis is set separately, and a stored coordinate of exactly 0 is replaced by its
        // default.
        Vector3 position = info.transform.position;
        if (PlayerPrefs.GetFloat("posx") != 0)
            position.x = PlayerPrefs.GetFloat("posx");
        else
            position.x = 108.7878f;
        info.transform.position = position;

        position = info.transform.position;
        if (PlayerPrefs.GetFloat("posy") != 0)
            position.y = PlayerPrefs.GetFloat("posy");
        else
            position.y = 11.06995f;
        info.transform.position = position;


        position = info.transform.position;
        if (PlayerPrefs.GetFloat("posz") != 0)
            position.z = PlayerPrefs.GetFloat("posz");
        else
            position.z = 93.29047f;
        info.transform.position = position;

    }
    public void Main () {}
}
