/*
 * Reads a vehicle-passage log from forgalom.txt, answers numbered questions about it on the
 * console, and writes one computed time per vehicle to also.txt. Each record becomes an Auto
 * holding an entry time, a transit time and a direction letter, kept in file order in a linked
 * list. Every later step reads that list. The last step also fills each 'F' vehicle's KiT, so it
 * changes the shared objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace ut
{
    /// <summary>
    /// One log record: entry time as hour, minute and second, transit seconds in DT, a direction
    /// letter, and an exit time that is only set later by Main.
    /// </summary>
    class Auto
    {
        private int ora;

        public int Ora
        {
            get { return ora; }
            set { ora = value; }
        }
        private int perc;

        public int Perc
        {
            get { return perc; }
            set { perc = value; }
        }
        private int mp;

        public int Mp
        {
            get { return mp; }
            set { mp = value; }
        }
        private int menetido;

        public int DT
        {
            get { return menetido; }
            set { menetido = value; }
        }
        /// <summary>
        /// Stays zero until the final step of Main assigns it, and only for 'F' records.
        /// </summary>
        private int kiertido;

        public int KiT
        {
            get { return kiertido; }
            set { kiertido = value; }
        }
        /// <summary>
        /// Seconds since midnight, e.g. 08:05:30 gives 28800 + 300 + 30 = 29130.
        /// </summary>
        public int Idő()
        {
            return 3600 * ora + 60 * perc + mp;
        }
        /// <summary>
        /// Floating division, so DT 50 gives 20.0; DT 0 yields infinity rather than an exception.
        /// </summary>
        public double V()
        {
            return (1000.0 / DT);
        }

        private char irány;
        public char Irány
        {
            get { return irány; }
            set { irány = value; }
        }
        public Auto(int O, int P, int M, int D, char I) //konstruktor
        {
            this.Ora = O;
            this.Perc = P;
            this.Mp = M;
            this.DT = D;
            this.Irány = I;
        }
    }

    class Program
    {
        static void Main(string[] args)
        {
            StreamReader sr = new StreamReader("forgalom.txt");
            // The first line is the record count; each following line must hold five
            // space-separated fields.
            int N = Convert.ToInt32(sr.ReadLine());
            string temp; string[] sor = new string[5];
            LinkedList<Auto> Autok = new LinkedList<Auto>();
            for (int i = 0; i < N; i++)  //fájlból betöltés a listába
            {
                temp = sr.ReadLine();
                sor = temp.Split(' ');
                Autok.AddLast(new Auto(Convert.ToInt32(sor[0]), Convert.ToInt32(sor[1]), Convert.ToInt32(sor[2]), Convert.ToInt32(sor[3]), Convert.ToChar(sor[4])));
            }
            sr.Close();
            //2. feladat
            Console.Write("2. feladat: Adja meg a jármű sorszámát! ");
            int k = Convert.ToInt32(Console.ReadLine());
            // k is 1-based, so ElementAt(k - 1) is used; any letter other than 'F' prints the
            // second town.
            Console.WriteLine("A {0}. autó {1} felé haladt.", k, (Autok.ElementAt(k - 1).Irány == 'F') ? "Alsó város" : "Felső város");
            //3. feladat
            Console.WriteLine("3. feladat");
            LinkedList<Auto> alsoBe = new LinkedList<Auto>(Autok.Where(a => a.Irány == 'A'));
            // Needs at least two 'A' records; the difference is taken between the last two in file
            // order.
            Console.WriteLine("Az utolsó két autó {0} mp különbséggel érte el az útszakasz kezdetét.", alsoBe.Last().Idő() - alsoBe.Last.Previous.Value.Idő());
            //4. feladat
            Console.WriteLine("4. feladat:");
            int[] A = new int[24];
            int[] F = new int[24];
            for (int i = 0; i < 24; i++)
            {
                A[i] = 0; F[i] = 0;
            }
            // Ora indexes the arrays directly, so it must lie in 0–23.
            foreach (Auto a in Autok)
            {
                if (a.Irány == 'A')
                    A[a.Ora]++;
                else
                    F[a.Ora]++;
            }
            for (int i = 0; i < 24; i++)
            {
                // Hours with no traffic in either direction are skipped.
                if (A[i] + F[i] != 0)
                {
                    Console.WriteLine("\t{0:D2}-{1:D2} között\t{2} jármű Alsó,\t{3} jármű Felső városból jött.", i, i + 1, A[i], F[i]);
                }
            }

            //5. feladat
            Console.WriteLine("5. feladat");
            // OrderBy is stable, so ties in DT keep file order before the first ten are taken.
            LinkedList<Auto> TizLegora = new LinkedList<Auto>(Autok.OrderBy(a => a.DT).Take(10));
            foreach (Auto d in TizLegora)
            {
                Console.WriteLine("\t{0:D2}:{1:D2}:{2:D2}\t{3}\t{4:F1}", d.Ora, d.Perc, d.Mp, (d.Irány == 'A') ? "Alsó" : "Felső", d.V());
            }
            //6. feladat
            Console.WriteLine("6. feladat");
            StreamWriter sw = new StreamWriter("also.txt");
            // The list is reused here to collect 'F' records in order.
            TizLegora.Clear();
            foreach (Auto b in Autok)
            {
                if (b.Irány == 'F')
                {
                    TizLegora.AddLast(b);
                    // Exit time is the larger of own entry plus DT and the previous vehicle's
                    // exit, so no vehicle leaves earlier than the one ahead. For example, previous
                    // exit 3700 with entry 3600 and DT 50 gives 3700.
                    if (TizLegora.Count == 1)
                        TizLegora.Last().KiT = TizLegora.Last().Idő() + TizLegora.Last().DT;
                    else
                        TizLegora.Last().KiT = Math.Max(TizLegora.Last.Previous.Value.KiT, TizLegora.Last().Idő() + TizLegora.Last().DT);
                    // 3700 splits into 1 hour, 100 / 60 = 1 minute and 40 seconds, written as "01
                    // 01 40".
                    sw.WriteLine("{0:D2} {1:D2} {2:D2}", TizLegora.Last().KiT / 3600, (TizLegora.Last().KiT % 3600) / 60, TizLegora.Last().KiT % 60);
                }
            }
            sw.Close();
            Console.WriteLine("A kiírás befejeződött");
            // Waits for Enter so the console window stays open.
            Console.ReadLine();

        }
    }
}
