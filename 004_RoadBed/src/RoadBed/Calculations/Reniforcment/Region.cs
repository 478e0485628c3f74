/*
 * Ten regions coded 0 to 9, from Zapadnyj, the default, through Dalnevostochnyj.
 */
namespace RoadBed.Calculations.Reniforcment
{
	public enum Region
	{
		Zapadnyj = 0,
		SeveroZapadnyj = 1,
		Centralnyj = 2,
		SredneVolzhskij = 3,
		JugoVolzhskij = 4,
		Juzhnyj = 5,
		Uralskij = 6,
		ZapadnoSibirskij = 7,
		VostochnoSibirskij = 8,
		Dalnevostochnyj = 9
	}
}
