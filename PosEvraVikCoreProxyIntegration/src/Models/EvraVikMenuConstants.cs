namespace Pos.EvraVik.Core.Models
{
    public static class EvraVikMenuConstants
    {
        /// <summary>
        /// Name of the uploaded product list under the agent's menu folder.
        /// </summary>
        public static readonly string MenuFile = "products.json";
    }
}
