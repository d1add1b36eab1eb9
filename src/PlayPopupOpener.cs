/*
 * Replaces PopupOpener's OpenPopup with an empty body; starsObtained starts at zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayPopupOpener : PopupOpener
{
	public int starsObtained=0;

    public override void OpenPopup(){}
    
}
