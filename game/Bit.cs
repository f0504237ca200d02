/// <summary>
/// One entry of Triad's pre-index maps; Triad only allocates them, so no member is read.
/// </summary>
internal struct Bit
{
}
