/// <summary>
/// Holds one report line as preformatted text: a label, two sums and their difference.
/// </summary>
internal struct ResultRow
{
	public string Label;

	public string First;

	public string Second;

	public string Difference;

	public ResultRow(string label, string first, string second, string difference)
	{
		Label = label;
		First = first;
		Second = second;
		Difference = difference;
	}
}
