/*
 * The data behind one message card, and a conversion from an exception tree into a flat list of
 * error cards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuameRa.Forms.Base.Controles
{
    public class SiCardItem
    {
        public string Caption { get; set; }

        public string Text { get; set; }

        public SiCardItemType Type { get; set; }

        public SiCardItemOrigem Origem { get; set; } = SiCardItemOrigem.ValidarCampos;

        public string Key { get; set; }

        /// <summary>
        /// Recurses down to the leaves. Each inner exception of an AggregateException is expanded,
        /// and any other exception with an InnerException is replaced by it. Only the innermost
        /// messages become cards captioned Erro, so an aggregate of two wrapped errors gives two
        /// cards and the outer messages are dropped.
        /// </summary>
        public static List<SiCardItem> FromExceptions(Exception ex)
        {
            List<SiCardItem> list = new List<SiCardItem>();
            if (ex is AggregateException)
            {
                foreach (Exception inner in ((AggregateException)ex).InnerExceptions)
                {
                    list.AddRange(FromExceptions(inner));
                }
            }
            else if (ex.InnerException != null)
            {
                list.AddRange(FromExceptions(ex.InnerException));
            }
            else
                list.Add(new SiCardItem() { Caption = "Erro", Text = ex.Message, Type = SiCardItemType.Error });

            return list;
        }
    }
}
