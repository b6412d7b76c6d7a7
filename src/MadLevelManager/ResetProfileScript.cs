/*
 * Resets the level profile and reloads the current level when this sprite is clicked or tapped, or
 * when R is pressed if resetOnRKey is set. Hovering scales the sprite up and back down.
 */
using UnityEngine;

namespace MadLevelManager {

  public class ResetProfileScript : MonoBehaviour {
    public bool resetOnRKey;

    void Start() {
      MadSprite sprite = GetComponent<MadSprite>();
      if (sprite != null) {
        sprite.onMouseEnter += delegate(MadSprite s) {
          sprite.AnimScaleTo(Vector3.one*1.5f, 1.0f, MadiTween.EaseType.easeOutElastic);
        };
        sprite.onMouseExit += delegate(MadSprite s) {
          sprite.AnimScaleTo(Vector3.one, 1.0f, MadiTween.EaseType.easeOutElastic);
        };
        // One delegate is assigned to onTap and also added to onMouseDown.
        sprite.onMouseDown += sprite.onTap = delegate (MadSprite s) {
          MadLevelProfile.Reset();
          MadLevel.ReloadCurrent();
        };
      }
    }

    void Update() {
      if (resetOnRKey && Input.GetKeyDown(KeyCode.R)) {
        MadLevelProfile.Reset();
        MadLevel.ReloadCurrent();
      }
    }
  }

}
