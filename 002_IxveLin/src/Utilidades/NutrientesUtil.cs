/*
 * Holds static lookup tables that map integer nutrient ids to Spanish display labels, most with
 * their unit in parentheses, split into groups such as proximal values, minerals, vitamins, fatty
 * acids, amino acids, sugars and a catch-all Otros. Across the nine tables each id from 0 to 107
 * appears exactly once, so an id is found by checking the groups in turn, and a new id belongs in
 * one table only.
 */
using System.Collections.Generic;

namespace IxveLin.Utilidades
{
    /// <summary>
    /// The fields are public, static and not readonly, so every caller shares the same
    /// dictionaries; a duplicate key in any initializer makes Add throw during static
    /// initialization, and the class then fails to load.
    /// </summary>
    public static class NutrientesUtil
    {
        /// <summary>
        /// Catch-all for ids not placed in a named group, including the animal and vegetable splits
        /// of protein and fat (3, 4, 47, 48), alternate vitamin units and fatty acids 80 to 92; the
        /// key order is for reading only, since Dictionary does not promise insertion-order
        /// enumeration.
        /// </summary>
        public static Dictionary<int, string> Otros = new Dictionary<int, string>
        {
            {3,"Proteína Animal (g)" },
            {4,"Proteína Vegetal(g)" },
            {47,"Grasa animal (g)" },
            {48,"Grasa vegetal (g)" },
            {11,"Fibra (g)" },
            {18,"Cloro (mg)" },
            {21,"Cobre (mg)" },
            {23,"Manganeso (mg)" },
            {24,"Selenio (mcg)" },
            {26,"Vitamina A (UI)" },
            {27,"Vitamina D (mcg)" },
            {28,"Vitamina D (UI)" },
            {29,"Vitamina E(mcg)" },
            {30,"Vitamina E (UI)" },
            {31,"Vitamina K1 (mcg)" },
            {36,"Vitamina B6 (mg)" },
            {39,"Ácido. Pantoténico (mcg)" },
            {40,"Biotina (mcg)" },
            {41,"Inositol (mg)" },
            {42,"Colina (mg)" },
            {43,"Taurina (mg)" },
            {44,"Carnitina (mg)" },
            {45,"Nucleotidos (mg)" },
            {46,"Ácido Linoleico (mg)" },
            {50,"Azúcar total (g)" },
            {51,"Folato total (mcg)" },
            {52,"Folato comida (mcg)" },
            {53,"Folato DFE (mcg)" },
            {54,"Retinol (mcg)" },
            {55,"Alfa caroteno (mcg)" },
            {56,"Beta Caroteno (mcg)" },
            {57,"Beta cryptoxanthin (mcg)" },
            {58,"Lycopene (mcg)" },
            {59,"Lutein y Zeaxanthin (mcg)" },
            {60,"Proteina AVB (g)" },
            {61,"Flúor (mg)" },
            {80,"Ácido Butírico (mg)" },
            {81,"Ácido Caproico (mg)" },
            {82,"Ácido Caprílico (mg)" },
            {83,"Ácido Láurico (mg)" },
            {84,"Ácido Mirístico (mg)" },
            {85,"Ácido Palmítico (mg)" },
            {86,"Ácido Esteárico (mg)" },
            {87,"Ácido Araquídico (mg)" },
            {88,"Ácido Palmitoleico (mg)" },
            {89,"Ácido Oleico (mg)" },
            {90,"Ácido Eicosanoico (mg)" },
            {91,"Ácidos grasos trans" },
            {92,"Ácido Linolénico (mg)" },
            {98,"Disacáridos (g)" },
            {102,"Almidón (g)" },
            {103,"Amilopectina (g)" },
            {104,"Amilosa (g)" },
            {105,"Pectina (g)" },
            {106,"Energía (kJ)" }
        };

        /// <summary>
        /// Individual disaccharides; the disaccharide total, id 98, sits in Otros, so the parts and
        /// their total are read from different tables.
        /// </summary>
        public static Dictionary<int, string> Disacaridos = new Dictionary<int, string>
        {
            {96,"Lactosa (g)" },
            {97,"Sacaraosa (g)" }
        };

        /// <summary>
        /// Contiguous ids 93 to 95, directly before the disaccharides 96 and 97.
        /// </summary>
        public static Dictionary<int, string> Monosacaridos = new Dictionary<int, string>
        {
            {93,"Fructosa (g)" },
            {94,"Galactosa (g)" },
            {95,"Glucosa (g)" }
        };
        
        /// <summary>
        /// Sugar totals 99 to 101; total sugar under id 50 is kept in Otros instead.
        /// </summary>
        public static Dictionary<int, string> Azucares = new Dictionary<int, string>
        {
            {99,"Azúcares disponibles totales (g)" },
            {100,"Azúcares no reductores (g)" },
            {101,"Azúcares reductores (g)" },
        };

        /// <summary>
        /// Eighteen amino acids on the contiguous ids 62 to 79, every label in milligrams.
        /// </summary>
        public static Dictionary<int, string> Aminoacidos = new Dictionary<int, string>
        {
            {62,"Ácido Aspártico (mg)" },
            {63,"Treonina (mg)" },
            {64,"Serina (mg)" },
            {65,"Ácido Glutámico (mg)" },
            {66,"Prolina (mg)" },
            {67,"Glicina (mg)" },
            {68,"Alanina (mg)" },
            {69,"Cisteína (mg)" },
            {70,"Valina (mg)" },
            {71,"Metionina (mg)" },
            {72,"Isoleucina (mg)" },
            {73,"Leucina (mg)" },
            {74,"Tirosina (mg)" },
            {75,"Fenilalanina (mg)" },
            {76,"Histidina (mg)" },
            {77,"Lisina (mg)" },
            {78,"Arginina (mg)" },
            {79,"Triptófano (mg)" }
        };

        /// <summary>
        /// Fat fractions plus cholesterol (6); total fat, id 5, is in Proximal, so the total and
        /// its fractions come from different groups.
        /// </summary>
        public static Dictionary<int, string> AcidosGrasos = new Dictionary<int, string>
        {
            {7,"Grasa Saturada (g)" },
            {8,"Grasa Monoinsaturada (g)" },
            {9,"Grasa Poliinsaturada (g)" },
            {6,"Colesterol (mg)" }
        };

        /// <summary>
        /// Vitamin A in retinol equivalents (25) is here, while its UI form (26) and vitamins D, E,
        /// K1 and B6 are in Otros.
        /// </summary>
        public static Dictionary<int, string> Vitaminas = new Dictionary<int, string>
        {
            {33,"Tiamina (mg)" },
            {34,"Riboflavina (mg)" },
            {35,"Niacina (mg)" },
            {37,"Ácido Fólico (mcg)" },
            {38,"Vitamina B12 (mcg)" },
            {32,"Vitamina C (mg)" },
            {25,"Vitamina A (ER)" }
        };

        /// <summary>
        /// Eight minerals; chloride, copper, manganese, selenium and fluoride are listed in Otros
        /// instead.
        /// </summary>
        public static Dictionary<int, string> Minerales = new Dictionary<int, string>
        {
            {13,"Calcio (mg)" },
            {15,"Hierro (mg)" },
            {16,"Sodio (mg)" },
            {14,"Fósforo (mg)" },
            {20,"Yodo (mg)" },
            {22,"Zinc (mg)" },
            {19,"Magnesio (mg)" },
            {17,"Potasio (mg)" }
        };

        /// <summary>
        /// Proximal analysis: id 10 is total carbohydrate and 107 available carbohydrate, so the
        /// highest id in use is here rather than in Otros.
        /// </summary>
        public static Dictionary<int, string> Proximal = new Dictionary<int, string>
        {
            {0,"Humedad (g)" },
            {1,"Calorías (cal)" },
            {2,"Proteínas (g)" },
            {5,"Grasas (g)" },
            {10,"Carbohidratos Totales(g)" },
            {107,"Carohidratos Disponibles(g)" },
            {49,"Fibra dietaria (g)" },
            {12,"Cenizas (g)" }
        };
    }
}
