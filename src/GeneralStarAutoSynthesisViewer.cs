/*
 * Toggles five auto-synthesis flags from button events and shows each flag's state by switching
 * its selection sprite.
 */
using UnityEngine;

public class GeneralStarAutoSynthesisViewer : MonoBehaviour {

    public UILabel[] labelSynthesisOperation;
    public UISprite[] spriteSynthesisSelection;
    public UILabel labelSysthesisInfo;
    bool[] AutoSynthesis = new bool[5];//自动合成


    /// <summary>
    /// Key 1 to 5 flips flag keyEvent - 1, so key 3 flips AutoSynthesis[2]. Other keys are ignored.
    /// spriteSynthesisSelection needs five entries.
    /// </summary>
    void OnSynthesisOperation(int keyEvent)
    {
        switch (keyEvent)
        {
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
                int index = keyEvent - 1;
                AutoSynthesis[index] = !AutoSynthesis[index];
                spriteSynthesisSelection[index].spriteName = AutoSynthesis[index] ? "10116" : "10115";
                break;
            default:
                
                break;
        }
    }

}
