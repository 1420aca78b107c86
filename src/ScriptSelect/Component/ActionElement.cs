/*
 * Sets up one row of up to two buttons for the script select list, with each setter returning the
 * row for chaining. Only SetButtonAction2 makes the second button active.
 */
namespace Mystic.ScriptSelect.Component {
  using UnityEngine;
  using UnityEngine.UI;
  using System;

  using Mystic.Localization;

  public class ActionElement : MonoBehaviour {
    public Button actionButton1;
    public Button actionButton2;

    public ActionElement SetButtonAction1(Action action) {
      // Listeners are added, not replaced, so calling this twice runs both actions; each row here
      // is a new instance, so it gets one.
      actionButton1.onClick.AddListener(delegate() {
        action();
      });
      return this;
    }

    public ActionElement SetButton1Text(string text) {
      actionButton1.GetComponentInChildren<Text>().text = text;
      return this;
    }

    public ActionElement SetButtonAction2(Action action) {
      actionButton2.onClick.AddListener(delegate() {
        action();
      });
      actionButton2.gameObject.SetActive(true);
      return this;
    }

    public ActionElement SetButton2Text(string text) {
      actionButton2.GetComponentInChildren<Text>().text = text;
      return this;
    }
  }
}
