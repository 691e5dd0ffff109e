/*
 * Button handlers that show or hide the settings panel and the quit panel independently.
 */
using UnityEngine;

public class SettingsScript : MonoBehaviour {
	public GameObject SettingsPanel;
	public GameObject QuitPanel;


	public void SettingOn()
	{
		SettingsPanel.SetActive(true);
	}
	public void SettingOff()
	{
			SettingsPanel.SetActive(false);
	}
	public void QuitOn()
	{
		QuitPanel.SetActive(true);
	}
	public void QuitOff()
	{
		QuitPanel.SetActive(false);
	}
}
