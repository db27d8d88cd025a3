namespace Solreria.LordaRia.Dtm.Communication.DeviceIO
{
    /// <summary>
    /// Function Pointer void
    /// </summary>
    /// <returns></returns>
    public delegate T Funclet<T>();

    /// <summary>
    /// Function Pointer void
    /// </summary>
    /// <param name="p0"></param>
    /// <returns></returns>
    public delegate T Funclet<P0, T>(
        P0 p0);

    /// <summary>
    /// Function Pointer void
    /// </summary>
    /// <param name="p0"></param>
    /// <param name="p1"></param>
    /// <returns></returns>
    public delegate T Funclet<P0, P1, T>(
        P0 p0,
        P1 p1);

    /// <summary>
    /// Function Pointer void
    /// </summary>
    /// <param name="p0"></param>
    /// <param name="p1"></param>
    /// <param name="p2"></param>
    /// <returns></returns>
    public delegate T Funclet<P0, P1, P2, T>(
        P0 p0,
        P1 p1,
        P2 p2);

    /// <summary>
    /// Function Pointer void
    /// </summary>
    /// <param name="p0"></param>
    /// <param name="p1"></param>
    /// <param name="p2"></param>
    /// <param name="p3"></param>
    /// <returns></returns>
    public delegate T Funclet<P0, P1, P2, P3, T>(
        P0 p0,
        P1 p1,
        P2 p2,
        P3 p3);

    /// <summary>
    /// Function Pointer void
    /// </summary>
    /// <param name="p0"></param>
    /// <param name="p1"></param>
    /// <param name="p2"></param>
    /// <param name="p3"></param>
    /// <param name="p4"></param>
    /// <returns></returns>
    public delegate T Funclet<P0, P1, P2, P3, P4, T>(
        P0 p0,
        P1 p1,
        P2 p2,
        P3 p3,
        P4 p4);

    /// <summary>
    /// Function Pointer void
    /// </summary>
    /// <param name="p0"></param>
    /// <param name="p1"></param>
    /// <param name="p2"></param>
    /// <param name="p3"></param>
    /// <param name="p4"></param>
    /// <param name="p5"></param>
    /// <returns></returns>
    public delegate T Funclet<P0, P1, P2, P3, P4, P5, T>(
        P0 p0,
        P1 p1,
        P2 p2,
        P3 p3,
        P4 p4,
        P5 p5);

    /// <summary>
    /// Function Pointer void
    /// </summary>
    /// <param name="p0"></param>
    /// <param name="p1"></param>
    /// <param name="p2"></param>
    /// <param name="p3"></param>
    /// <param name="p4"></param>
    /// <param name="p5"></param>
    /// <param name="p6"></param>
    /// <returns></returns>
    public delegate T Funclet<P0, P1, P2, P3, P4, P5, P6, T>(
        P0 p0,
        P1 p1,
        P2 p2,
        P3 p3,
        P4 p4,
        P5 p5,
        P6 p6);

    /// <summary>
    /// Function Pointer void
    /// </summary>
    /// <returns></returns>
    public delegate T Funclet<P0, P1, P2, P3, P4, P5, P6, P7, T>(
        P0 p0,
        P1 p1,
        P2 p2,
        P3 p3,
        P4 p4,
        P5 p5,
        P6 p6,
        P7 p7);
}
