/*
 * Declares two void delegate types, one taking a string, with warning 1591 (missing XML doc
 * comments) switched off.
 */
#pragma warning disable 1591

namespace fenvavik.iDesk
{
    public delegate void OnLangChangeNew(string newLangCode);
    public delegate void OnViewCompositionImageMouseOver();
}
