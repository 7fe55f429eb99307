/*
 * Loads route data from the runtime SQLite database into memory and serves it by id. Awake parses
 * each PathJsonData row's Value JSON into a list of PathData points keyed by the row's Id, and
 * GetPathDatasById reads from that dictionary.
 */
using BDFramework;
using BDFramework.Sql;
using Lean.Pool;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    public class DBComponent : Component
    {

        /// <summary>
        ///线路数据
        /// </summary>
        private Dictionary<int, List<PathData>> Paths = new Dictionary<int, List<PathData>>();
        public void Awake()
        {
            Paths.Clear();
            //db，会加载runtime的db.bytes
            SqliteLoder.LoadOnRuntime(Application.streamingAssetsPath);
            foreach (var item in SqliteHelper.DB.GetTable<PathJsonData>())
            {
                int id = item.Id;
                var patsDatas = JsonHelper.FromJson<List<PathData>>(item.Value);
                Debug.Log($"线路：{id}长度:{patsDatas.Count}");
                if (Paths.ContainsKey(id))
                {
                    Debug.LogError("Id 重复错误");
                }
                else
                {
                    Paths.Add(id, patsDatas);
                }

            }
        }

        /// <summary>
        /// Returns the stored list itself rather than a copy, so a caller's edits affect later
        /// lookups. An unknown id logs an error and gives null.
        /// </summary>
        public List<PathData> GetPathDatasById(int Id)
        {
            List<PathData> ret;

            if (Paths.TryGetValue(Id, out ret))
            {
                return ret;
            }
            else
            {
                Debug.LogError($"线路{Id}不存在");
            }


            return null;
        }

    }

    /// <summary>
    /// 路线的数据库储存
    /// </summary>
    public class PathJsonData
    {
        [SQLite4Unity3d.PrimaryKey]
        public int Id { get; set; } = 1;
        public string Value { get; set; } = "xx";

    }

    public class PathData
    {
        public float x;
        public float y;
        public float angle;

    }

    /// <summary>
    /// 编辑器内使用
    /// </summary>
    public class PathInfo
    {
        public Vector3 Postion { get; set; }
        public Vector3 Rotation { get; set; }
    }
}
