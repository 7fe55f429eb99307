/*
 * Adds a plain Action as a button's click listener.
 */
using System;
using UnityEngine.UI;

namespace ETModel
{
    public static class ActionHelper
    {
        public static void Add(this Button.ButtonClickedEvent buttonClickedEvent, Action action)
        {
            buttonClickedEvent.AddListener(() => action());
        }
    }
}
