/*
 * Exit confirmation page whose confirm action depends on the active scene. In the scene named Game
 * it hides itself, mutes all audio and dispatches the exit-room signal. In any other scene it
 * starts a quit-login call and quits the application. Showing the page while in Game also switches
 * off the game page's buttons.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Flappy.UI;

public class UIExit : FlappyUIPage {
	private Button ExitCancel;
	private Button ExitConfirm;
    private UIManager uIManager;

    [Inject]
    public ExitRoomSignal ExitRoomSignal { get; set; }

	public UIExit() : base(UIType.Normal, UIMode.DoNothing, UICollider.None) { }

	public override void Awake(GameObject go) {
		((strange.extensions.context.impl.CrossContext)strange.extensions.context.impl.Context.firstContext).injectionBinder.injector.Inject(this);
		ExitCancel = transform.Find("Exit/ExitCancel").transform.GetComponent<Button>();
		ExitCancel.onClick.AddListener(Hide);
		// GameObject.Find searches the whole scene, unlike the transform.Find used for the cancel
		// button.
		ExitConfirm = GameObject.Find("Exit/ExitConfirm").transform.GetComponent<Button>();
		ExitConfirm.onClick.AddListener(OnExitConfirm);
        uIManager = transform.GetComponent<UIManager>();
	}

	public override void Refresh() {
		if (SceneManager.GetActiveScene().name.Equals("Game")) {
			CallPageMethod<UIGame>("SetButtonsToggle", false);
		}
	}

	private void OnExitConfirm() {
        if (SceneManager.GetActiveScene().name.Equals("Game")) {
			Hide();
			// Sets the global listener volume, so all audio stays silent until something sets it
			// again.
			AudioListener.volume = 0;
			ExitRoomSignal.Dispatch();
		} else {
            User.instance.StartQuitLogin(null);
            Application.Quit();
        }
    }  
}
