namespace RoadBed.Calculations.Strength
{
    // Шаг приведения многослойной конструкции к двухслойной (общий модуль на поверхности слоя)
    public class StrengthCalculationItem
    {
        // Номер слоя
        public int Number { get; set; }
        // Толщина слоя
        public double Height { get; set; }
        // Модуль упругости слоя
        public double E { get; set; }
        // Модуль упругости нижележащего полупространства и слоя
        public double En { get; set; }
        public double Ev { get; set; }
        // Приведённая толщина
        public double He { get; set; }
        // Отношения h/D и En/Ev
        public double FracD { get; set; }
        public double FracE { get; set; }
        // Значение по номограмме
        public double Nomogramm { get; set; }
        // Общий модуль упругости на поверхности слоя
        public double Ecom { get; set; }
        public double Alpha { get; set; }
    }
}
