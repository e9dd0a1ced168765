/*
 * Plays ClickSound once through AudioSource when this object's Button fires, or when its
 * EventTrigger PointerClick entry fires. Awake attaches both listeners, so both fields must be set
 * before any click.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using UnityEngine.EventSystems;

namespace Assets.Plugins.ButtonSoundsEditor {
  public class ButtonClickSound : MonoBehaviour {

    public AudioSource AudioSource;
    public AudioClip ClickSound;

    public void Awake() {
      var btn = this.GetComponent<Button>();
      if (btn != null) {
        btn.onClick.AddListener(this.PlayClickSound);
      }

      var eventTrigger = this.GetComponent<EventTrigger>();
      if (eventTrigger != null) {
        // SingleOrDefault throws if two PointerClick entries exist; with none, nothing is
        // attached.
        var entry = eventTrigger.triggers.SingleOrDefault(a => a.eventID == EventTriggerType.PointerClick);
        if (entry != null) {
          entry.callback.AddListener(_ => this.PlayClickSound());
        }
      }
    }

    private void PlayClickSound() {
      this.AudioSource.PlayOneShot(this.ClickSound);
    }
  }
}
