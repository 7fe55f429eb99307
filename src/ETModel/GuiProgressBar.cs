/*
 * A progress bar's fill, from 0 to 1.
 */
using UnityEngine;

namespace Assets.ProgressBars.Scripts
{
    public class GuiProgressBar : MonoBehaviour
    {
        public float Value { get; set; }
    }
}
