/// <summary>
/// Applies the font chosen in the main menu, indexed by its selection, to this text mesh on start.
/// </summary>
public class font : UnityEngine.MonoBehaviour {public UnityEngine.TextMesh text;private void Start() {
        text.font = (UnityEngine.Font)mainmanu.mmanu.Fonts[(int)mainmanu.mmanu.i];
    }
}
