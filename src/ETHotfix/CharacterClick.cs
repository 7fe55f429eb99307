/*
 * Calls OnMouseClick when the character it sits on is clicked.
 */
using System;
using UnityEngine;

namespace ETHotfix
{
    public class CharacterClick : MonoBehaviour
    {
        public Action OnMouseClick;

        void OnMouseDown()
        {
            OnMouseClick?.Invoke();
        }
    }
}
