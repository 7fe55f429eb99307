/*
 * An empty window: Init only calls the base, and the testMsg handler has an empty body, so
 * receiving that message has no effect.
 */
using BDFramework.UFlux;
using BDFramework.UI;
using UnityEngine.UI;


namespace MeldaVex.UI
{
    /// <summary>
    /// Window模板-- 不要修改
    /// </summary>
	[UI((int)WinEnum.Win_Message, "Windows/Window_Message")]
	public class Window_Message : AWindow
	{
		public Window_Message(string path) : base(path)
		{
		}

		public Window_Message(UnityEngine.Transform transform) : base(transform)
		{
		}
		
		/// <summary>
        ///  内部界面初始化
        /// </summary>
        public override void Init()
        {
            base.Init();
        }
		
		[UIMessage((int)WinMsg.testMsg)]
		void TestMessage(UIMessageData msg)
		{
			
		}
	}
}
