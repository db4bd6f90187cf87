namespace TianMaoTaoBao_WholePage.Model
{
    /// <summary>
    /// The batch service's answer: its product table as HTML.
    /// </summary>
    public class productList_model
    {
        public string productListHmtl { get; set; }
    }
}
