namespace f
{
    /// <summary>
    /// The code's hidden-string lookup: each call site asks for its string by an id into one shared
    /// string pool. That pool is not part of the source, so this decodes nothing and holds no text:
    /// it returns a placeholder made from the id alone, "f" and the id in 15 digits
    /// ("f000000000001250" for 1250). The same id always gives the same placeholder, and it is
    /// usable as a name, a text key, an XML name and, being 16 hex digits, as the hex key text that
    /// StoreHelper turns into its 8-byte device key.
    /// </summary>
    public static class PartitionEditor
    {
        public static string OpenAspect(int id)
        {
            return "f" + id.ToString("D15");
        }
    }
}
