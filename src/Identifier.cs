/*
 * Wraps one of five colour tags that pair buttons with the entities they signal; GetColor turns
 * the tag into a Unity tint, and WHITE or any unlisted value gives white.
 */
using UnityEngine;

public class Identifier {

	public enum Col {WHITE, RED, GREEN, BLUE, YELLOW};

	protected Col myColor;

	public Identifier(Col color) {
		myColor = color;
	}

	public Col GetCol() {
		return myColor;
	}

	public Color GetColor() {
		switch(myColor) {
			case Col.RED:
				return Color.red;
			case Col.GREEN:
				return Color.green;
			case Col.BLUE:
				return Color.blue;
			case Col.YELLOW:
				return Color.yellow;
			default:
				return Color.white;
		}
	}

	/// <summary>
	/// Compares only the colour, so separate Identifier objects with the same Col match; a null
	/// argument throws.
	/// </summary>
	public bool Equals(Identifier other) {
		return myColor.Equals(other.myColor);
	}
}	
