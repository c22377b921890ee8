using System;

namespace Fenvavik.StationManager.Cliente
{
    /// <summary>
    /// Tipo enumerado que muestra la situación global de uno o varios trabajos. Desde Definido a Procesado,
    /// se muestra el estado de cada uno de los trabajos. En otro caso, la situación es un estado global.
    /// </summary>
    /// <seealso cref="Trabajo.ObtenerSituacionGlobal"/>
    /// <seealso cref="ResumenTrabajos.ObtenerSituacionGlobal"/>
    [Serializable]
    public enum CodigoSituacionPedido
    {
        /// <summary>
        /// Zero is the value any unset field, array element or default(CodigoSituacionPedido) of
        /// this type holds, so it marks a situation that was never assigned rather than a stage of
        /// the job. The type is [Serializable] and carries explicit numbers, so stored or
        /// serialized values depend on each member keeping its number. Renumbering or reusing a
        /// value would make older data read as a different stage. New stages should take unused
        /// numbers, and zero should stay the unknown case.
        /// </summary>
        Desconocido = 0,
        /// <summary>
        /// Trabajo definido tras la creación de un pedido.
        /// </summary>
        NUEVO = 1,
        /// <summary>
        /// El gestor de pedidos está almacenando los recursos.
        /// </summary>
        ALMACENANDO = 2,
        /// <summary>
        /// El gestor de pedidos ha almacenado los recursos del trabajo.
        /// </summary>
        ALMACENADO = 3,
        /// <summary>
        /// El gestor de pedidos está configurando el trabajo en la base de datos.
        /// </summary>
        CONFIGURANDO = 4,
        /// <summary>
        /// El gestor de pedidos está facturando el trabajo si es que tenía que ser facturado.
        /// </summary>
        FACTURANDO = 5,
        /// <summary>
        /// El gestor de pedidos ha finalizado la facturación del trabajo. 
        /// </summary>
        FACTURADO = 6 ,
        /// <summary>
        /// El gestor de pedidos está estableciendo los pedidos como preparados para producir.
        /// </summary>
        CONFIRMANDO = 7,
        /// <summary>
        /// El gestor de pedidos ha confirmado los pedidos asociados al trabajo.
        /// </summary>
        CONFIRMADO = 8 ,
        /// <summary>
        /// El gestor de pedidos está generando la imposicion y las pruebas.
        /// </summary>
        IMPRIMIENDO = 9,
        /// <summary>
        /// Se ha definido un pedido en el cliente, pero aún está sin confirmar. Esperando a que
        /// el admistrador de trabajos continúe el proceso.
        /// </summary>
        OPTIMIZANDO = 10,
        /// <summary>
        /// El trabajo está procesado y se tiene que generar toda la información en disco para la exportación a SAP.
        /// </summary>
        PROCESANDO = 11,
        /// <summary>
        /// El trabajo ha finalizado su proceso y está finalizado en disco la estructura de exportación a SAP.
        /// </summary>
        FINALIZADA = 12
    }
}
