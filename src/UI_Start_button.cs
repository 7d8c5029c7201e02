/*
 * Handles clicks for two title buttons, selected by Num. Button 0 sets UI_Start.GameStart. Button
 * 1 saves the typed name to Player.Name and to PlayerPrefs, and sets the Name_save flag both in
 * memory and on disk. UI_Start reacts to that flag by swapping the name panel for the start
 * button.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
public class UI_Start_button : MonoBehaviour {

    public int Num;
    private bool  on;
    // Use this for initialization
    public UIInput Input_name;
    public UILabel label_queding;
    void Start () {
        on = false;
    }
	
	// Update is called once per frame
	void LateUpdate () {
        // For Num 1, the switch below runs later in the same frame and sets isEnabled from the
        // input text. As a result, this lock only holds for Num 0.
        if (on)
        {
            GetComponent<UIButton>().isEnabled =false;
        }
        switch (Num)
        {
            case 1:
                // An empty name disables confirmation and greys the label to 40%; any text
                // re-enables it and restores white.
                if (Input_name.value.ToString() == string.Empty)
                {
                    GetComponent<UIButton>().isEnabled = false;
                    label_queding.color = new Color(0.4f,0.4f,0.4f);
                }
                if (Input_name.value.ToString() != string.Empty)
                {
                    GetComponent<UIButton>().isEnabled = true;
                    label_queding.color = new Color(1, 1, 1);
                }
                break;
        }
	}
    void OnClick()
    {
        switch (Num)
        {
            case 0:
                UI_Start.GameStart = true;
                on = true;
                break;
            case 1:
                UI_Start.Name_save = 1;
                PlayerPrefs.SetInt("Name_save", 1);
                Player.Name = Input_name.value.ToString();
                PlayerPrefs.SetString("Name", Player.Name);
                on = true;
                break;
        }
    }
}
