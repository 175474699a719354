/*
 * Shows a rotating tip about key resets and carries out those resets. Each frame the hold timers
 * for F4 and F5 advance and may trigger a reset. The popup timer then picks the tip text, slides
 * it up into view, and slides it down again before switching to the other tip. The language chosen
 * in Awake selects which row of the string arrays is shown.
 */
using UnityEngine;

public class Tips : MonoBehaviour 
{
	
	/// <summary>
	/// Set after a score reset so other code can refresh the displayed scores.
	/// </summary>
	public static bool updateScores;
	
		
	private int langIndex;
	private float controlsResetHoldTime, scoreResetHoldTime;
	private string[] resetScores = new string[3],
					 resetControls = new string[3];
	private float resetThreshold = 3;
	private float noPopupTime = 3, popupTime = 5;
	private float hiddenHeight = -0.53f;
	
	private Transform trText;
	private TextMesh tmText;
	
	private float currPopupTime;
	
	private bool togglePopup;
	private int popupIndex;
	
	void Awake ()
	{
		trText = transform.Find("Text");
		tmText = trText.GetComponent<TextMesh>();
		
		// Any language other than English or Brazilian Portuguese uses Spanish, index 2.
		if (GlobalGameVariables.selectedLanguage == GlobalGameVariables.Language.English)
		{
			langIndex = 0;
		} else if (GlobalGameVariables.selectedLanguage == GlobalGameVariables.Language.BrazilianPortuguese)
		{
			langIndex = 1;
		} else
		{
			langIndex = 2;
		}
		
		resetScores[0] = "Hold 'F5' for 3 seconds to reset scores to zero.";
		resetControls[0] = "Hold 'F4' for 3 seconds to reset controls to default.";
		
		resetScores[1] = "Segure 'F5' durante 3 segundos para zerar a pontuação.";
		resetControls[1] = "Segure 'F4' durante 3 segundos para voltar os controles ao modo padrão.";
		
		resetScores[2] = "Pulse 'F5' por 3 segundos para restablecer a cero las puntuaciones.";
		resetControls[2] = "Pulse 'F4' por 3 segundos para volver los controles para modo predeterminado.";
	}
	
	
    void Update()
    {
		resetController();
		popupController();
    }
	
	#region Reset Controller
	void resetController()
	{
		if (Input.GetKey(KeyCode.F4))
		{
			// Releasing the key drops the timer to zero, so only an unbroken hold of more than 3
			// seconds counts.
			controlsResetHoldTime += Time.deltaTime;	
		} else {
			controlsResetHoldTime = 0;
		}
		
		if (Input.GetKey(KeyCode.F5))
		{
			scoreResetHoldTime += Time.deltaTime;
		} else {
			scoreResetHoldTime = 0;
		}
		
		if (controlsResetHoldTime > resetThreshold)
		{
			GlobalGameVariables.ResetControls();
			// Resetting the timer means a key held down triggers again after each further 3
			// seconds.
			controlsResetHoldTime = 0;
			InGameGUI.playSFXBtnPress();				
		}
		
		if (scoreResetHoldTime > resetThreshold)
		{
			GlobalGameVariables.ResetScores();
			updateScores = true;
			scoreResetHoldTime = 0;
			InGameGUI.playSFXBtnPress();				
		}

	}
	#endregion
	
	void popupController()
	{
		currPopupTime += Time.deltaTime;
		
		if (currPopupTime > 1)	//We wait for appear after fade..
		{
			if (popupIndex == 0)
			{
				tmText.text = resetScores[langIndex]; 	//Change Text
			} else if (popupIndex == 1)
			{
				tmText.text = resetControls[langIndex];	//Change Text
			}
		}
							
		// Timeline of one 8-second cycle: text is set after 1 s, the tip rises after 3 s, and at 8
		// s the timer resets.
		if (currPopupTime > noPopupTime)
		{
			togglePopup = true;
		} else {
			togglePopup = false;
		}
		
		if (currPopupTime > noPopupTime + popupTime)
		{
			currPopupTime = 0;
			popupIndex++;
			// Alternates the tip: 0 becomes 1 and stays 1 because it is not above 1; 1 becomes 2
			// and wraps to 0.
			popupIndex = (popupIndex > 1) ? 0 : 1; 
		}
		
		if (togglePopup)
		{
			if (trText.localPosition.y < 0)
			{
				// Rises 1 unit per second; once y is no longer below 0 it snaps to the origin.
				trText.localPosition += Vector3.up * Time.deltaTime;	
			} else {
				trText.localPosition = Vector3.zero;
			}		
		} else {
			if (trText.localPosition.y > hiddenHeight)
			{
				// Falls at 1 unit per second until it passes the hidden height of -0.53, about
				// half a second, and may end slightly below it.
				trText.localPosition -= Vector3.up * Time.deltaTime;	
			}
		}
	}
}
