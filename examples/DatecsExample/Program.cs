// Example of the Datecs binding (Com.Datecs.Api): opens an ISO 14443 contactless card and
// initializes it. On the Java binding runtime stand-in (stubs/Mono.Android) there is no RFID module
// and no Java library, so the card is an in-memory peer and initializing it reports false.
using System;
using Com.Datecs.Api.Rfid;

namespace DatecsExample
{
    static class Program
    {
        static void Main()
        {
            using (var card = new ISO14443Card(null))
            {
                bool initialized = card.Initialize();
                Console.WriteLine("ISO14443 card peer handle: 0x" + card.Handle.ToString("x"));
                Console.WriteLine("Initialized: " + initialized);
            }
        }
    }
}
