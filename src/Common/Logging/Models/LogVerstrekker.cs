/*
 * Defines the verstrekker record shared with COM clients: a dual interface, and a class that
 * implements it with plain auto-properties. ClassInterfaceType.None means COM sees the class only
 * through ILogVerstrekker. Members added to the class alone therefore stay invisible to COM
 * clients.
 */
using System;
using System.Runtime.InteropServices;

namespace FentaVo.Common.Logging.Models
{
    [Guid("3d5c5d1a-1ef0-4e7b-a122-fc8c4d643804")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ILogVerstrekker
    {
        int Id { get; set; }

        string FirstName { get; set; }

        string LastName { get; set; }

        string Abbreviation { get; set; }

        string Inss { get; set; }

        string RizivNr { get; set; }
    }

    [ComVisible(true)]
    [Guid("9a9a54d7-dd4a-48f5-ad8b-29524b7bfb9e")]
    [ClassInterface(ClassInterfaceType.None)]
    public class LogVerstrekker : ILogVerstrekker
    {
        public int Id { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Abbreviation { get; set; }

        public string Inss { get; set; }

        public string RizivNr { get; set; }
    }
}
