using UnityEngine;
using UnityEngine.UI;

// A click on an item's button tells its Listener which item it was: Listener.OnButtonclick(ID).
public class ButtonClick : MonoBehaviour
{
	public int ID;
	public GameObject Listener;

	void Awake()
	{
		Button lButton = GetComponent<Button>();
		if (lButton != null) {
			lButton.onClick.AddListener(OnClick);
		}
	}

	public void OnClick()
	{
		if (Listener != null) {
			Listener.SendMessage("OnButtonclick", ID);
		}
	}
}
