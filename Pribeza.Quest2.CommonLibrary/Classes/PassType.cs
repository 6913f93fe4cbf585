namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Типы коррекции проходов.
	/// </summary>
	public enum PassType{
		/// <summary>
		/// Numbering starts at 1; a zero value is not a pass type.
		/// </summary>
		PlusWTPass		=	1,		//	Учитывать как заход в оболочку
		MinusWTPass		=	2,		//	Учитывать как выход из оболочки
		OverlookPass	=	3		//	Дополнительный проход
	}
}
