/*
 * Plays an entry effect chosen by a string message. The handler hides the children Plane/2000 to
 * Plane/2003, shows the child whose name matches the message and closes the window three seconds
 * later through a coroutine.
 */
using System.Collections;
using BDFramework.UFlux;
using BDFramework.UI;
using UnityEngine;

namespace MeldaVex.UI
{
	[UI((int)WinEnum.Win_PlaneIn, "Windows/UFlux/PlaneIn/Window_PlaneIn")]
	public class Window_PlaneIn : AWindow
	{
		public Window_PlaneIn(string path) : base(path)
		{
		}

		public Window_PlaneIn(Transform transform) : base(transform)
		{
		}
		
		/// <summary>
        ///  内部界面初始化
        /// </summary>
        public override void Init()
        {
			base.Init();
			
        }
		
		[UIMessage((int)WinMsg.SpecialPlaneIn)]
		void OnSpecialPlaneIn(UIMessageData msg)
		{
			string animName = msg.GetData<string>();
			if (string.IsNullOrEmpty(animName))
			{
				Close();
			}
			// All four children, Plane/2000 through Plane/2003, must exist, because each Find
			// result is used without a null check.
			for (int i = 2000; i <= 2003; i++)
			{
				Transform.Find("Plane/" + i).gameObject.SetActive(false);
			}

			Transform plane = Transform.Find("Plane/" + animName);
			// A name that matches no child leaves every plane hidden and starts no close timer.
			if (plane != null)
			{
				plane.gameObject.SetActive(true);
				IEnumeratorTool.StartCoroutine(OnClose());
			}
		}

		IEnumerator OnClose()
		{
			yield return new WaitForSeconds(3);
			Close();
		}
	}
}
