/*
 * Holds inspector-assigned references to one text label, six groups of four sound buttons and a
 * return button, and lets other scripts decide at runtime what each button does. Callers first get
 * the scene's panel through Instance(), which looks it up once and caches it. They then call the
 * group methods (homeChoice, waterChoice, and so on) to bind four click handlers to that group's
 * buttons, and returnHome to bind the return button. Every binding method clears a button's
 * runtime listeners before adding the new one, so calling it again replaces the handlers instead
 * of stacking them.
 */
using UnityEngine.Events;
using UnityEngine;
using UnityEngine.UI;

public class ModalPanel : MonoBehaviour
{
    /// <summary>
    /// Shared label: homeChoice writes it after wiring the home buttons, and changeDisplayText
    /// writes it on its own.
    /// </summary>
    public Text homeDisplayText;
    /// <summary>
    /// Within each group, buttons 1 to 4 map in order to the noteOneEvent to noteFourEvent
    /// arguments of that group's method.
    /// </summary>
    public Button homeSoundButton1;
    public Button homeSoundButton2;
    public Button homeSoundButton3;
    public Button homeSoundButton4;

    public Button waterSoundButton1;
    public Button waterSoundButton2;
    public Button waterSoundButton3;
    public Button waterSoundButton4;

    public Button woodSoundButton1;
    public Button woodSoundButton2;
    public Button woodSoundButton3;
    public Button woodSoundButton4;

    public Button earthSoundButton1;
    public Button earthSoundButton2;
    public Button earthSoundButton3;
    public Button earthSoundButton4;

    public Button fireSoundButton1;
    public Button fireSoundButton2;
    public Button fireSoundButton3;
    public Button fireSoundButton4;

    public Button ironSoundButton1;
    public Button ironSoundButton2;
    public Button ironSoundButton3;
    public Button ironSoundButton4;

    public Button returnButton;
    public GameObject modalPanelObject;



    /// <summary>
    /// Cached result of the scene search, shared by all callers of Instance().
    /// </summary>
    private static ModalPanel modalPanel;


    public static ModalPanel Instance()
    {
        // Unity's overloaded bool check also treats a destroyed panel as missing, so a stale cache
        // triggers a fresh search.
        if (!modalPanel)
        {
            // FindObjectOfType only returns an active object, and with several panels it returns
            // whichever it finds first.
            modalPanel = FindObjectOfType(typeof(ModalPanel)) as ModalPanel;
            // If no panel is found, the error is logged and null is returned, so callers must
            // handle a null result.
            if (!modalPanel)
                Debug.LogError("There needs to be one active ModalPanel script on a GameObject in your scene.");
        }
    
        return modalPanel;
    }
    //Create a void function that has a method for the UI panel "Return" button.
    public void returnHome(UnityAction Return)
    {
        // RemoveAllListeners drops only listeners added in code, not persistent ones set in the
        // Inspector; without it, a second call would make one click run both the old and the new
        // action.
        returnButton.onClick.RemoveAllListeners();
        returnButton.onClick.AddListener(Return);
    }

    /// <summary>
    /// Same pattern as the other group methods, but it also replaces the label text with response.
    /// </summary>
    public void homeChoice(string response, UnityAction noteOneEvent, UnityAction noteTwoEvent, 
                            UnityAction noteThreeEvent, UnityAction noteFourEvent)
    {
        homeSoundButton1.onClick.RemoveAllListeners();
        homeSoundButton1.onClick.AddListener(noteOneEvent);

        homeSoundButton2.onClick.RemoveAllListeners();
        homeSoundButton2.onClick.AddListener(noteTwoEvent);

        homeSoundButton3.onClick.RemoveAllListeners();
        homeSoundButton3.onClick.AddListener(noteThreeEvent);

        homeSoundButton4.onClick.RemoveAllListeners();
        homeSoundButton4.onClick.AddListener(noteFourEvent);

        // The text is set only after all four buttons are rebound.
        homeDisplayText.text = response;
    }

    /// <summary>
    /// Unlike homeChoice, this and the other element methods leave the label text unchanged.
    /// </summary>
    public void waterChoice(UnityAction noteOneEvent, UnityAction noteTwoEvent,
                            UnityAction noteThreeEvent, UnityAction noteFourEvent)
    {
        waterSoundButton1.onClick.RemoveAllListeners();
        waterSoundButton1.onClick.AddListener(noteOneEvent);

        waterSoundButton2.onClick.RemoveAllListeners();
        waterSoundButton2.onClick.AddListener(noteTwoEvent);

        waterSoundButton3.onClick.RemoveAllListeners();
        waterSoundButton3.onClick.AddListener(noteThreeEvent);

        waterSoundButton4.onClick.RemoveAllListeners();
        waterSoundButton4.onClick.AddListener(noteFourEvent);

    }

    public void earthChoice(UnityAction noteOneEvent, UnityAction noteTwoEvent,
                            UnityAction noteThreeEvent, UnityAction noteFourEvent)
    {
        earthSoundButton1.onClick.RemoveAllListeners();
        earthSoundButton1.onClick.AddListener(noteOneEvent);

        earthSoundButton2.onClick.RemoveAllListeners();
        earthSoundButton2.onClick.AddListener(noteTwoEvent);

        earthSoundButton3.onClick.RemoveAllListeners();
        earthSoundButton3.onClick.AddListener(noteThreeEvent);

        earthSoundButton4.onClick.RemoveAllListeners();
        earthSoundButton4.onClick.AddListener(noteFourEvent);
    }

    public void fireChoice(UnityAction noteOneEvent, UnityAction noteTwoEvent,
                            UnityAction noteThreeEvent, UnityAction noteFourEvent)
    {
        fireSoundButton1.onClick.RemoveAllListeners();
        fireSoundButton1.onClick.AddListener(noteOneEvent);

        fireSoundButton2.onClick.RemoveAllListeners();
        fireSoundButton2.onClick.AddListener(noteTwoEvent);

        fireSoundButton3.onClick.RemoveAllListeners();
        fireSoundButton3.onClick.AddListener(noteThreeEvent);

        fireSoundButton4.onClick.RemoveAllListeners();
        fireSoundButton4.onClick.AddListener(noteFourEvent);
    }

    public void ironChoice(UnityAction noteOneEvent, UnityAction noteTwoEvent,
                            UnityAction noteThreeEvent, UnityAction noteFourEvent)
    {
        ironSoundButton1.onClick.RemoveAllListeners();
        ironSoundButton1.onClick.AddListener(noteOneEvent);

        ironSoundButton2.onClick.RemoveAllListeners();
        ironSoundButton2.onClick.AddListener(noteTwoEvent);

        ironSoundButton3.onClick.RemoveAllListeners();
        ironSoundButton3.onClick.AddListener(noteThreeEvent);

        ironSoundButton4.onClick.RemoveAllListeners();
        ironSoundButton4.onClick.AddListener(noteFourEvent);
    }

    public void woodChoice(UnityAction noteOneEvent, UnityAction noteTwoEvent,
                            UnityAction noteThreeEvent, UnityAction noteFourEvent)
    {
        woodSoundButton1.onClick.RemoveAllListeners();
        woodSoundButton1.onClick.AddListener(noteOneEvent);

        woodSoundButton2.onClick.RemoveAllListeners();
        woodSoundButton2.onClick.AddListener(noteTwoEvent);

        woodSoundButton3.onClick.RemoveAllListeners();
        woodSoundButton3.onClick.AddListener(noteThreeEvent);

        woodSoundButton4.onClick.RemoveAllListeners();
        woodSoundButton4.onClick.AddListener(noteFourEvent);
    }

    /// <summary>
    /// Updates the label without touching any button bindings, for callers that only need new text.
    /// </summary>
    public void changeDisplayText(string txt)
    {
        homeDisplayText.text = txt;
    }
    
}
