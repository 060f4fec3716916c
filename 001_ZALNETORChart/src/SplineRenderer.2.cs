namespace ZALNETOR.Chart
{
}
