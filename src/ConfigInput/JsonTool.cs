/*
 * Holds the touch areas of keyed controls while the 13 file is built or read back: GetByte adds
 * one numbered area per keyed control, the build writes them to TFT\coords_13.json, and the
 * import loads that file again before CreatFromStream looks the areas up.
 */
using System.IO;
using Newtonsoft.Json.Linq;

namespace BizDraw.ConfigInput
{
    public class JsonTool
    {
        private static JsonTool instance;

        /// <summary>{"1":{"Xs":..,"Ys":..,"Xe":..,"Ye":..},...}</summary>
        public JObject coords = new JObject();

        public static JsonTool getInstance()
        {
            if (instance == null)
                instance = new JsonTool();
            return instance;
        }

        public void setCoords(string path)
        {
            coords = JObject.Parse(File.ReadAllText(path));
        }

        public void WriteJson(string path, JObject obj)
        {
            File.WriteAllText(path, obj.ToString());
        }
    }
}
