namespace IDRSNET
{
}
