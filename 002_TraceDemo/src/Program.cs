#define TRACE
using System;
using System.Diagnostics;   // Nezbytné pro sledování
namespace TraceDemo
{
    class Program
    {
        public const string fName = "Trace.txt";
        /// <summary>
        /// Funkce pro output
        /// </summary>
        public static double func(double x)
        {
            Trace.WriteLine("Vstupuji do funkce func"); // Sledování vstupu
            Trace.Indent(); // Posunutí sledování o 1 úroveň

            // The loop in Main reaches x = 0, so this assertion fails there.
            Trace.Assert(x != 0); // Kontrola zadaného argumentu
            // Double division does not throw: 1/0 gives positive infinity, so y is never left
            // unset.
            double y = 1/x;
            Trace.Write("Výsledek je " + y);    // Zápis výsledku
            
            // Rozlišení znaménka
            Trace.WriteLineIf(y < 0, " - záporné číslo"); 
            // A line is ended only when y is nonzero; a NaN result would leave the text open,
            // joining it to the next entry.
            Trace.WriteLineIf(y > 0, " - kladné číslo");
            
            // Must pair with the Indent above, or later entries stay shifted.
            Trace.Unindent();
            Trace.WriteLine("Opoušťím funkci func");    // Sledování výstupu
            return y;   // Návratová hodnota
        }
        /// <summary>
        /// Hlavní funkce
        /// </summary>
        static void Main(string[] args)
        {
            double a = -5;  // Počáteční hodnota
            double b = 5;   // Konečná hodnota
            // Steps of 1 are exact in double, so the loop covers -5..5, 11 values including 0.
            double h = 1;   // Krok
            
            // Vytvoření objektu pro posílání dat do textového souboru
            TextWriterTraceListener fOut = new TextWriterTraceListener(fName);

            // Připojení objektu mezi příjemce dat
            Trace.Listeners.Add(fOut);
            // Nastavení automatického vyprázdnění vyrovnávací paměti
            Trace.AutoFlush = true;

            Trace.WriteLine("Vstupuji do funkce Main"); // Sledování vstupu

            Trace.Indent(); // Posunutí sledování o 1 úroveň
            // Cyklus tisku hodnot
            for (double index = a; index <= b; index += h)
                Console.WriteLine("f({0:0.00}) = {1:0.00}", index, func(index));
            Trace.Unindent();

            Trace.WriteLine("Opouštím funkci Main"); // Sledování výstupu
        }
    }
}
