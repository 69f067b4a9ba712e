namespace Clipboard
{
    /// <summary>
    /// A user's row: account, password, machine code (CodeId) and licence code (Codigov) with its dates.
    /// </summary>
    internal class UserLicense
    {
        public int Id { get; set; }
        public int Id_tipo { get; set; }
        public string Usuario { get; set; }
        public string Password { get; set; }
        public string ConPassword { get; set; }
        public string Nombre { get; set; }
        public string CodeId { get; set; }
        public string Codigov { get; set; }
        public string Fecha_Creado1 { get; set; }
        public string Fecha_Expiracion1 { get; set; }
    }
}
