/*
 * Holds the data for one plane entity: its spawned object, its network info, a name, an image
 * transform, an index and a list of path points. Awake and Dispose add no behavior beyond the base
 * entity.
 */
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class PlaneETAwakeSystem : AwakeSystem<PlaneET>
	{
		public override void Awake(PlaneET self)
		{
			self.Awake();
		}
	}

	public class PlaneET : Entity
	{
		/// <summary>
		/// 整个机体
		/// </summary>
		public GameObject Go;

		/// <summary>
		/// 机体信息
		/// </summary>
		public Actor_NewPlane PlaneInfo;
		
		/// <summary>
		/// 机体名字
		/// </summary>
		public string Path;

		/// <summary>
		/// 机体图片
		/// </summary>
		public Transform Image;

		public int Index;

		public List<PathData> LinePath;

		public void Awake()
		{
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
		}
	}
}
