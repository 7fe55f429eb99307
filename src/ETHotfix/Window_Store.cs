/*
 * Declares the store window, which binds its scroll view but adds no behaviour of its own beyond
 * base initialisation.
 */
using BDFramework.UFlux;
using BDFramework.UI;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Registers the store window under the Win_Store id and its resource path.
    /// </summary>
    [UIAttribute((int) WinEnum.Win_Store, "Windows/UFlux/Store/Window_Win_Store")]
    public class Window_Store : AWindow
    {
        [TransformPath("ScrollViewRoot/ScrollView")] 
        private Transform scrollView;


        public Window_Store(string path) : base(path)
        {
        }

        public override void Init()
        {
            base.Init();
            
        }
        
    }



}
