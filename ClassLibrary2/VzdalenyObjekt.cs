/*
 * Keeps a growing string and a call counter in one instance that callers reach by reference across
 * application domains.
 */
using System;

namespace ClassLibrary2
{
    public class VzdalenyObjekt : MarshalByRefObject
    {
        private string text = "";
        private int pocitadlo = 0;

        public VzdalenyObjekt()
        {
        }

        public override object InitializeLifetimeService()
        {
            // A null lease keeps the object alive indefinitely.
            return null;
        }

        public string Text
        { get { return text; } }

        public int Pocitadlo()
        {
            // Increments first, so the first call returns 1.
            return pocitadlo = pocitadlo + 1;
        }
        public void Dopis(string s)
        {
            text = text + s;
        }
    }
}
