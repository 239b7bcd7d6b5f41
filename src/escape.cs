/// <summary>
/// Quits the application when the Escape key is pressed.
/// </summary>
[System.Serializable]
public class escape : UnityEngine.MonoBehaviour {
    public escape() {
    }
    public virtual void  Start() {
    }
    public virtual void  Update() {
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape)) UnityEngine.Application.Quit();
    }
}
