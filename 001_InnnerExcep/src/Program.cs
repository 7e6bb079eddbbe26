/*
 * Reads two integers from the console and prints their integer quotient; a failure there is
 * written to an existing Log.txt, or else rewrapped as a FileNotFoundException that the outer
 * handler reports along with its inner exception.
 */
using System;
using System.IO;

namespace InnnerExcep
{
    class Program
    {
        static void Main(string[] args)
        {
            int i, j, k;

            try
            {
                try
                {
                    Console.Write("Zadej první číslo: ");
                    i = Convert.ToInt32(Console.ReadLine());
                    Console.Write("Zadej druhé číslo: ");
                    j = Convert.ToInt32(Console.ReadLine());
                    // Integer division truncates toward zero, so 7 / -2 gives -3; a zero divisor
                    // throws DivideByZeroException.
                    k = i / j;
                    Console.WriteLine("Celočíselný podíl {0} / {1} je {2}", i, j, k);
                }
                catch (Exception e)
                {
                    const string cesta = "Log.txt";
                    if (File.Exists(cesta))
                    {
                        // This constructor overwrites the file, so only the latest message is
                        // kept.
                        using (StreamWriter sw = new StreamWriter(cesta))
                        {
                            sw.WriteLine(e.Message);
                        }
                    }
                    else
                    {
                        // Passing e keeps the original failure as InnerException for the outer
                        // handler.
                        throw new FileNotFoundException("Soubor " + cesta + " neexistuje", e);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Současná výjimka: " + e.Message);
                if (e.InnerException != null)
                    Console.WriteLine("InnerException  : " + e.InnerException.Message);
            }
        }
    }
}
