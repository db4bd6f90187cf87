namespace TianMaoTaoBao_WholePage.Model
{
    /// <summary>
    /// One product found on a page.
    /// </summary>
    public class ms_model
    {
        public string goods_id { get; set; }
        public string price { get; set; }
        public string title { get; set; }
    }
}
