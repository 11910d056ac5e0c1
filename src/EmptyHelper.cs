/// <summary>
/// Internal class with no members, so it carries no behaviour of its own.
/// </summary>
internal class EmptyHelper {
}
