/*
 * Reads configuration text and turns it into objects. GetText pulls the TextAsset named by key
 * from the "Config" GameObject in the "config.unity3d" bundle through ResourcesComponent, and
 * ToObject parses a JSON string with JsonHelper.
 */
using System;
using UnityEngine;
using ETModel;

namespace ETHotfix
{
    public static class ConfigHelper
    {
        public static string GetText(string key)
        {
            try
            {
                return GameObjectHelper.Get<TextAsset>((GameObject)ETModel.Game.Scene.GetComponent<ResourcesComponent>().GetAsset("config.unity3d", "Config"), key).text;
            }
            catch (Exception e)
            {
                // Any failure, such as a missing bundle or key, is rethrown with the key in the
                // message and the original exception kept as the inner exception.
                throw new Exception($"load config file fail, key: {key}", e);
            }
        }

        public static T ToObject<T>(string str)
        {
            return JsonHelper.FromJson<T>(str);
        }
    }
}
