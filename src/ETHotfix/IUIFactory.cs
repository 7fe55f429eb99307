/*
 * Create builds a UI in a scene under a parent GameObject, and Remove takes the same type string.
 */
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// UI创建工厂
    /// </summary>
    public interface IUIFactory
    {
        UI Create(Scene scene, string type, GameObject parent);
        void Remove(string type);
    }
}
