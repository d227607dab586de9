namespace Plugin.Table
{
}
