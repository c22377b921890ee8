using System;
using System.Collections.Generic;
using System.Windows.Forms;
using iDeskAlbum.Controles.PaletaColor;
using Fenvavik.Aplicacion.Presentacion;
using Fenvavik.Controles.Animacion;
using fenvavik.ProductModel;
using Fenvavik.Util;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using fenvavik.CommonControls;
using Fenvavik.Aplicacion;
using WiewInterfaces;
using Fenvavik.ImageAlbum;

namespace iDeskAlbum.Presentacion.Formularios
{
    /// <summary>
    /// Formulario del centro de imagenes
    /// </summary>
    public partial class FormIDeskAlbum : FormMarco
    {
		#region Métodos de soporte a la generación del código

		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("ModoEdicion");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ToolbarEditar");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GUARDAR");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PREVIEW_ALBUM");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuEdicion");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_DESHACER");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_REHACER");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AGREGAR_MARCO_FOTO");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AGREGAR_MARCO_TEXTO");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuAjustes");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuEfectos");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuMarco");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuOrganizar");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VARIANTES_ALBUM");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ToolbarRedEyes");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AJUSTAR_AUTO");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZOOM_MAS");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZOOM_TODO");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZOOM_MENOS");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_DESHACER_EDICION");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ToolbarContexto");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuContextoEditar");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool7 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuContextoFotos");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GUARDAR");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormIDeskAlbum));
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_DESHACER");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_REHACER");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("QUITAR");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ELIMINAR");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("INSERTAR");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AJUSTAR_AUTO");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SEPIA");
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GRAYSCALE");
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("INTERCAMBIAR");
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OPACIDAD_100");
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OPACIDAD_75");
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OPACIDAD_50");
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ENVIAR_ATRAS");
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ENVIAR_AL_FRENTE");
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_N");
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_S");
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_E");
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_O");
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IGUALAR_H");
			Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IGUALAR_V");
			Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IGUALAR");
			Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_H");
			Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_V");
			Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_C");
			Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VOLTEAR_O");
			Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VOLTEAR_E");
			Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool8 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuOrganizar");
			Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ENVIAR_AL_FRENTE");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ENVIAR_ATRAS");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VOLTEAR_H");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VOLTEAR_V");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VOLTEAR_E");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool45 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VOLTEAR_O");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool9 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuAlinear");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool10 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuCentrar");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool11 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuIgualar");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool46 = new Infragistics.Win.UltraWinToolbars.ButtonTool("QUITAR_EFECTOS");
			Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool47 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ROTAR_I");
			Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool48 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ROTAR_D");
			Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool12 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuEfectos");
			Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool49 = new Infragistics.Win.UltraWinToolbars.ButtonTool("QUITAR_EFECTOS");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool50 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GRAYSCALE");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool51 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SEPIA");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool52 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OPACIDAD_100");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool53 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OPACIDAD_75");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool54 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OPACIDAD_50");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool55 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VER_200");
			Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool56 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VER_150");
			Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool57 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VER_100");
			Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool58 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VER_75");
			Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool59 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VER_50");
			Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool60 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VER_TODO");
			Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool13 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuVer");
			Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool61 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VER_TODO");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool62 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VER_200");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool63 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VER_150");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool64 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VER_100");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool65 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VER_50");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool66 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VER_75");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool67 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MOSTRAR_CUADRICULA");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool68 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AGREGAR_MARCO_FOTO");
			Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool69 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AGREGAR_MARCO_TEXTO");
			Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool70 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_COPIAR");
			Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool71 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_CORTAR");
			Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool72 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_PEGAR");
			Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool73 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_ELIMINAR");
			Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool74 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RED_EYES");
			Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool75 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZOOM_MAS");
			Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool76 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZOOM_MENOS");
			Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool77 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZOOM_TODO");
			Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool78 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CENTRAR");
			Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool79 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CENTRAR_V");
			Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool80 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CENTRAR_H");
			Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool14 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuAlinear");
			Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool81 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_S");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool82 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_N");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool83 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_O");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool84 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_E");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool85 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_H");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool86 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_V");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool87 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_C");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool15 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuCentrar");
			Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool88 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CENTRAR_H");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool89 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CENTRAR_V");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool90 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CENTRAR");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool16 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuIgualar");
			Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool91 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IGUALAR_H");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool92 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IGUALAR_V");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool93 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IGUALAR");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool94 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FORMA_RECTANGULO");
			Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool95 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FORMA_ELIPSE");
			Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool17 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuMarco");
			Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool96 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FORMA_RECTANGULO");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool97 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FORMA_ELIPSE");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool98 = new Infragistics.Win.UltraWinToolbars.ButtonTool("QUITAR_MASCARA");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool18 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuBordes");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool19 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuSombras");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool99 = new Infragistics.Win.UltraWinToolbars.ButtonTool("QUITAR_BORDES");
			Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool100 = new Infragistics.Win.UltraWinToolbars.ButtonTool("QUITAR_SOMBRA");
			Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool101 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SOMBRA");
			Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool102 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BORDES_1");
			Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool103 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BORDES_2");
			Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool104 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BORDES_3");
			Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("MenuCapas");
			Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool20 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuEdicion");
			Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool105 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_DESHACER");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool106 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_REHACER");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool107 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_CORTAR");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool108 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_COPIAR");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool109 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_PEGAR");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool110 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_ELIMINAR");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool21 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuAjustes");
			Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool111 = new Infragistics.Win.UltraWinToolbars.ButtonTool("QUITAR_AJUSTE_AUTO");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool112 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AJUSTAR_AUTO");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool113 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PERFECT_COLOR");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool114 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RED_EYES");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool115 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RED_EYES_ISYS");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool116 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AJUSTAR_VIESUS");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool117 = new Infragistics.Win.UltraWinToolbars.ButtonTool("QUITAR_AJUSTE_VIESUS");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool118 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AJUSTAR_AVANZADO");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool22 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuAgregar");
			Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool119 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AGREGAR_MARCO_FOTO");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool120 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AGREGAR_MARCO_TEXTO");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool23 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuFotos");
			Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool121 = new Infragistics.Win.UltraWinToolbars.ButtonTool("QUITAR");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool122 = new Infragistics.Win.UltraWinToolbars.ButtonTool("INTERCAMBIAR");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool123 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZOOM_TODO");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool124 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZOOM_ENCAJAR");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool125 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZOOM_MENOS");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool126 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZOOM_MAS");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool127 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ROTAR_D");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool128 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ROTAR_I");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool129 = new Infragistics.Win.UltraWinToolbars.ButtonTool("QUITAR_AJUSTE_AUTO");
			Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool130 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VOLTEAR_H");
			Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool131 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VOLTEAR_V");
			Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance138 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool24 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuContextoEditar");
			Infragistics.Win.Appearance appearance139 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool132 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_DESHACER");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool133 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_REHACER");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool134 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_CORTAR");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool135 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_COPIAR");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool136 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_PEGAR");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool137 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_ELIMINAR");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool25 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuAgregar");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool26 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuFotos");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool27 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuAjustes");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool28 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuEfectos");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool29 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuMarco");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool30 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuOrganizar");
			Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool1 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("BORDES_COLOR");
			Infragistics.Win.Appearance appearance140 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance142 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool138 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AJUSTAR_VIESUS");
			Infragistics.Win.Appearance appearance143 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance144 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool139 = new Infragistics.Win.UltraWinToolbars.ButtonTool("QUITAR_AJUSTE_VIESUS");
			Infragistics.Win.Appearance appearance145 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance146 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool140 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PREVIEW_ALBUM");
			Infragistics.Win.Appearance appearance147 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance148 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool141 = new Infragistics.Win.UltraWinToolbars.ButtonTool("QUITAR_MASCARA");
			Infragistics.Win.Appearance appearance149 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance150 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool142 = new Infragistics.Win.UltraWinToolbars.ButtonTool("HERRAMIENTA_DISEÑO");
			Infragistics.Win.Appearance appearance151 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance152 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool143 = new Infragistics.Win.UltraWinToolbars.ButtonTool("HERRAMIENTA_ARRASTRE");
			Infragistics.Win.Appearance appearance153 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance154 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool144 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZOOM_ENCAJAR");
			Infragistics.Win.Appearance appearance155 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool145 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MOSTRAR_CUADRICULA");
			Infragistics.Win.Appearance appearance156 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool31 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuBordes");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool146 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BORDES_1");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool147 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BORDES_2");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool148 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BORDES_3");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool149 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BORDES_4");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool150 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BORDES_5");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool151 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BORDES_6");
			Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool2 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("BORDES_COLOR");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool152 = new Infragistics.Win.UltraWinToolbars.ButtonTool("QUITAR_BORDES");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool32 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuSombras");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool153 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SOMBRA");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool154 = new Infragistics.Win.UltraWinToolbars.ButtonTool("QUITAR_SOMBRA");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool155 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BORDES_4");
			Infragistics.Win.Appearance appearance157 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool156 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BORDES_5");
			Infragistics.Win.Appearance appearance158 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool157 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BORDES_6");
			Infragistics.Win.Appearance appearance159 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool158 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AJUSTAR_AVANZADO");
			Infragistics.Win.Appearance appearance160 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance161 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool159 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PERFECT_COLOR");
			Infragistics.Win.Appearance appearance162 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool160 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RED_EYES_ISYS");
			Infragistics.Win.Appearance appearance163 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool161 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ASIGNAR_FOTO");
			Infragistics.Win.Appearance appearance164 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool162 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BUSCAR_FOTO");
			Infragistics.Win.Appearance appearance165 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool163 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ELIMINAR_FOTO");
			Infragistics.Win.Appearance appearance166 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool33 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuContextoFotos");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool164 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ASIGNAR_FOTO");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool165 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BUSCAR_FOTO");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool166 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BUSCAR_FOTO_SIG");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool167 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ELIMINAR_FOTO");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool168 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BUSCAR_FOTO_SIG");
			Infragistics.Win.Appearance appearance167 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool34 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuContextoPaginas");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool169 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AGREGAR_HOJA_SELECCIONADA");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool170 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ELIMINAR_HOJA_SELECCIONADA");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool171 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MOVER_HOJA_ARRIBA_SELECCIONADA");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool172 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MOVER_HOJA_ABAJO_SELECCIONADA");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool173 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ELIMINAR_HOJA_SELECCIONADA");
			Infragistics.Win.Appearance appearance168 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool174 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AGREGAR_HOJA_SELECCIONADA");
			Infragistics.Win.Appearance appearance169 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool175 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MOVER_HOJA_ARRIBA_SELECCIONADA");
			Infragistics.Win.Appearance appearance170 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool176 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MOVER_HOJA_ABAJO_SELECCIONADA");
			Infragistics.Win.Appearance appearance171 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool177 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VARIANTES_ALBUM");
			Infragistics.Win.Appearance appearance172 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance173 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool178 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_DESHACER_EDICION");
			Infragistics.Win.Appearance appearance174 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance175 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance176 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance177 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance178 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance179 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance180 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance181 = new Infragistics.Win.Appearance();
			this.paletaColorBordes = new iDeskAlbum.Controles.PaletaColor.CtrlPaletaColor();
			this.panelVistas = new Fenvavik.Aplicacion.Presentacion.CtrlPanelVista();
			this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.Fill_Panel = new System.Windows.Forms.Panel();
			this._Fill_Panel_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._Fill_Panel_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._Fill_Panel_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._Fill_Panel_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.gestorAnimacion = new Fenvavik.Controles.Animacion.CtlAnimacion(this.components);
			this.pnlHeader = new fenvavik.CommonControls.BorderPanel();
			this.pnlHeaderHorizontalLine = new System.Windows.Forms.Panel();
			this.pnlHorizontalLineTop = new System.Windows.Forms.Panel();
			this.pnlHeaderLeftLogo = new System.Windows.Forms.PictureBox();
			this.topPanelPictureRight = new System.Windows.Forms.PictureBox();
			this.pnlHeaderTitle = new fenvavik.CommonControls.PanelEx();
			this.pnlHeaderTitleHorizontalLine = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lbHeaderTitle = new System.Windows.Forms.Label();
			this.pnlFooter = new fenvavik.CommonControls.PanelEx();
			this.pnlButtonSeparator2 = new fenvavik.CommonControls.PanelEx();
			this.pnlButtonSeparator1 = new fenvavik.CommonControls.PanelEx();
			this.lbFooterTitle = new System.Windows.Forms.Label();
			this.pnlFooterHorizontalLine = new System.Windows.Forms.Panel();
			this.btnRightButton = new fenvavik.CommonControls.ButtonIDeskNew();
			this.btnLeftButton = new fenvavik.CommonControls.ButtonIDeskNew();
			this.ButtonRight2 = new fenvavik.CommonControls.ButtonIDeskNew();
			this.ButtonRight1 = new fenvavik.CommonControls.ButtonIDeskNew();
			this.panelVistas.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
			this.Fill_Panel.SuspendLayout();
			this.pnlHeader.SuspendLayout();
			this.pnlHeaderTitle.SuspendLayout();
			this.pnlFooter.SuspendLayout();
			this.SuspendLayout();
			// 
			// paletaColorBordes
			// 
			this.paletaColorBordes.BackColor = System.Drawing.Color.Silver;
			this.paletaColorBordes.ColorSeleccionado = System.Drawing.Color.Empty;
			this.paletaColorBordes.Location = new System.Drawing.Point(316, 144);
			this.paletaColorBordes.Name = "paletaColorBordes";
			this.paletaColorBordes.Size = new System.Drawing.Size(92, 132);
			this.paletaColorBordes.TabIndex = 5;
			this.paletaColorBordes.Visible = false;
			// 
			// panelVistas
			// 
			this.panelVistas.Controls.Add(this.paletaColorBordes);
			this.panelVistas.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelVistas.Location = new System.Drawing.Point(0, 98);
			this.panelVistas.Name = "panelVistas";
			this.panelVistas.Size = new System.Drawing.Size(1012, 464);
			this.panelVistas.TabIndex = 0;
			// 
			// toolbarsManager
			// 
			this.toolbarsManager.AlwaysShowFullMenus = true;
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.BackColor2 = System.Drawing.Color.White;
			appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance1.FontData.Name = "Arial";
			appearance1.FontData.SizeInPoints = 8F;
			appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
			this.toolbarsManager.Appearance = appearance1;
			this.toolbarsManager.DesignerFlags = 0;
			appearance2.BackColor = System.Drawing.Color.Transparent;
			appearance2.BackColor2 = System.Drawing.Color.Transparent;
			this.toolbarsManager.DockAreaAppearance = appearance2;
			appearance3.BackColor = System.Drawing.Color.Transparent;
			appearance3.BackColor2 = System.Drawing.Color.Transparent;
			this.toolbarsManager.DockAreaVerticalAppearance = appearance3;
			this.toolbarsManager.DockWithinContainer = this.Fill_Panel;
			this.toolbarsManager.FlatMode = true;
			this.toolbarsManager.ImageSizeLarge = new System.Drawing.Size(26, 26);
			this.toolbarsManager.LockToolbars = true;
			optionSet1.AllowAllUp = false;
			this.toolbarsManager.OptionSets.Add(optionSet1);
			this.toolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			this.toolbarsManager.ShowFullMenusDelay = 500;
			this.toolbarsManager.ShowQuickCustomizeButton = false;
			this.toolbarsManager.SupportThemes = false;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.ShowInToolbarList = false;
			ultraToolbar1.Text = "Edición";
			popupMenuTool1.InstanceProps.IsFirstInGroup = true;
			buttonTool5.InstanceProps.IsFirstInGroup = true;
			popupMenuTool2.InstanceProps.IsFirstInGroup = true;
			buttonTool7.InstanceProps.IsFirstInGroup = true;
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            popupMenuTool1,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            popupMenuTool2,
            popupMenuTool3,
            popupMenuTool4,
            popupMenuTool5,
            buttonTool7});
			ultraToolbar2.DockedColumn = 0;
			ultraToolbar2.DockedRow = 1;
			ultraToolbar2.ShowInToolbarList = false;
			ultraToolbar2.Text = "RedEyes";
			ultraToolbar2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12});
			ultraToolbar3.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Floating;
			ultraToolbar3.FloatingLocation = new System.Drawing.Point(663, 417);
			ultraToolbar3.FloatingSize = new System.Drawing.Size(128, 94);
			ultraToolbar3.Text = "Contexto";
			ultraToolbar3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool6,
            popupMenuTool7});
			this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2,
            ultraToolbar3});
			this.toolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.toolbarsManager.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.RightOfImage;
			this.toolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			this.toolbarsManager.ToolbarSettings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
			this.toolbarsManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			appearance4.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
			buttonTool13.SharedProps.AppearancesLarge.Appearance = appearance4;
			buttonTool13.SharedProps.Caption = "Guardar";
			buttonTool13.SharedProps.Category = "Archivo";
			buttonTool13.SharedProps.CustomizerCaption = "Guardar";
			buttonTool13.SharedProps.ToolTipText = "Guardar";
			appearance5.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
			buttonTool14.SharedProps.AppearancesLarge.Appearance = appearance5;
			appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
			buttonTool14.SharedProps.AppearancesSmall.Appearance = appearance6;
			buttonTool14.SharedProps.Caption = "Deshacer";
			buttonTool14.SharedProps.Category = "Edición";
			buttonTool14.SharedProps.CustomizerCaption = "Deshacer";
			buttonTool14.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			buttonTool14.SharedProps.ToolTipText = "Deshacer";
			appearance7.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
			buttonTool15.SharedProps.AppearancesLarge.Appearance = appearance7;
			appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
			buttonTool15.SharedProps.AppearancesSmall.Appearance = appearance8;
			buttonTool15.SharedProps.Caption = "Rehacer";
			buttonTool15.SharedProps.Category = "Edición";
			buttonTool15.SharedProps.CustomizerCaption = "Rehacer";
			buttonTool15.SharedProps.ToolTipText = "Rehacer";
			appearance9.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
			buttonTool16.SharedProps.AppearancesLarge.Appearance = appearance9;
			appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
			buttonTool16.SharedProps.AppearancesSmall.Appearance = appearance10;
			buttonTool16.SharedProps.Caption = "Quitar foto";
			buttonTool16.SharedProps.Category = "Diseño";
			buttonTool16.SharedProps.ToolTipText = "Quitar foto";
			appearance11.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
			buttonTool17.SharedProps.AppearancesLarge.Appearance = appearance11;
			appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
			buttonTool17.SharedProps.AppearancesSmall.Appearance = appearance12;
			buttonTool17.SharedProps.Caption = "Eliminar foto";
			buttonTool17.SharedProps.Category = "Diseño";
			buttonTool17.SharedProps.ToolTipText = "Eliminar foto";
			appearance13.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
			buttonTool18.SharedProps.AppearancesLarge.Appearance = appearance13;
			appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
			buttonTool18.SharedProps.AppearancesSmall.Appearance = appearance14;
			buttonTool18.SharedProps.Caption = "Insertar foto";
			buttonTool18.SharedProps.Category = "Diseño";
			buttonTool18.SharedProps.ToolTipText = "Insertar foto";
			appearance15.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance15.Image = ((object)(resources.GetObject("appearance15.Image")));
			buttonTool19.SharedProps.AppearancesLarge.Appearance = appearance15;
			appearance16.Image = ((object)(resources.GetObject("appearance16.Image")));
			buttonTool19.SharedProps.AppearancesSmall.Appearance = appearance16;
			buttonTool19.SharedProps.Caption = "Ajustar color";
			buttonTool19.SharedProps.Category = "Diseño";
			buttonTool19.SharedProps.ToolTipText = "Ajustar color";
			appearance17.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance17.Image = ((object)(resources.GetObject("appearance17.Image")));
			buttonTool20.SharedProps.AppearancesLarge.Appearance = appearance17;
			appearance18.Image = ((object)(resources.GetObject("appearance18.Image")));
			buttonTool20.SharedProps.AppearancesSmall.Appearance = appearance18;
			buttonTool20.SharedProps.Caption = "Sepia";
			buttonTool20.SharedProps.Category = "Diseño";
			buttonTool20.SharedProps.ToolTipText = "Sepia";
			appearance19.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance19.Image = ((object)(resources.GetObject("appearance19.Image")));
			buttonTool21.SharedProps.AppearancesLarge.Appearance = appearance19;
			appearance20.Image = ((object)(resources.GetObject("appearance20.Image")));
			buttonTool21.SharedProps.AppearancesSmall.Appearance = appearance20;
			buttonTool21.SharedProps.Caption = "Blanco y negro";
			buttonTool21.SharedProps.Category = "Diseño";
			buttonTool21.SharedProps.ToolTipText = "Blanco y negro";
			appearance21.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance21.Image = ((object)(resources.GetObject("appearance21.Image")));
			buttonTool22.SharedProps.AppearancesLarge.Appearance = appearance21;
			appearance22.Image = ((object)(resources.GetObject("appearance22.Image")));
			buttonTool22.SharedProps.AppearancesSmall.Appearance = appearance22;
			buttonTool22.SharedProps.Caption = "Intercambiar fotos";
			buttonTool22.SharedProps.Category = "Diseño";
			buttonTool22.SharedProps.ToolTipText = "Intercambiar fotos";
			appearance23.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance23.Image = ((object)(resources.GetObject("appearance23.Image")));
			buttonTool23.SharedProps.AppearancesLarge.Appearance = appearance23;
			appearance24.Image = ((object)(resources.GetObject("appearance24.Image")));
			buttonTool23.SharedProps.AppearancesSmall.Appearance = appearance24;
			buttonTool23.SharedProps.Caption = "Opacidad 100%";
			buttonTool23.SharedProps.Category = "Diseño";
			buttonTool23.SharedProps.ToolTipText = "Opacidad 100%";
			appearance25.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance25.Image = ((object)(resources.GetObject("appearance25.Image")));
			buttonTool24.SharedProps.AppearancesLarge.Appearance = appearance25;
			appearance26.Image = ((object)(resources.GetObject("appearance26.Image")));
			buttonTool24.SharedProps.AppearancesSmall.Appearance = appearance26;
			buttonTool24.SharedProps.Caption = "Opacidad 75%";
			buttonTool24.SharedProps.Category = "Diseño";
			buttonTool24.SharedProps.ToolTipText = "Opacidad 75%";
			appearance27.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance27.Image = ((object)(resources.GetObject("appearance27.Image")));
			buttonTool25.SharedProps.AppearancesLarge.Appearance = appearance27;
			appearance28.Image = ((object)(resources.GetObject("appearance28.Image")));
			buttonTool25.SharedProps.AppearancesSmall.Appearance = appearance28;
			buttonTool25.SharedProps.Caption = "Opacidad 50%";
			buttonTool25.SharedProps.Category = "Diseño";
			buttonTool25.SharedProps.ToolTipText = "Opacidad 50%";
			appearance29.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool26.SharedProps.AppearancesLarge.Appearance = appearance29;
			appearance30.Image = ((object)(resources.GetObject("appearance30.Image")));
			buttonTool26.SharedProps.AppearancesSmall.Appearance = appearance30;
			buttonTool26.SharedProps.Caption = "Enviar atrás";
			buttonTool26.SharedProps.Category = "Diseño";
			buttonTool26.SharedProps.ToolTipText = "Enviar atrás";
			appearance31.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool27.SharedProps.AppearancesLarge.Appearance = appearance31;
			appearance32.Image = ((object)(resources.GetObject("appearance32.Image")));
			buttonTool27.SharedProps.AppearancesSmall.Appearance = appearance32;
			buttonTool27.SharedProps.Caption = "Traer al frente";
			buttonTool27.SharedProps.Category = "Diseño";
			buttonTool27.SharedProps.ToolTipText = "Traer al frente";
			appearance33.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool28.SharedProps.AppearancesLarge.Appearance = appearance33;
			appearance34.Image = ((object)(resources.GetObject("appearance34.Image")));
			buttonTool28.SharedProps.AppearancesSmall.Appearance = appearance34;
			buttonTool28.SharedProps.Caption = "Alinear arriba";
			buttonTool28.SharedProps.Category = "Diseño";
			buttonTool28.SharedProps.ToolTipText = "Alinear arriba";
			appearance35.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool29.SharedProps.AppearancesLarge.Appearance = appearance35;
			appearance36.Image = ((object)(resources.GetObject("appearance36.Image")));
			buttonTool29.SharedProps.AppearancesSmall.Appearance = appearance36;
			buttonTool29.SharedProps.Caption = "Alinear abajo";
			buttonTool29.SharedProps.Category = "Diseño";
			buttonTool29.SharedProps.ToolTipText = "Alinear abajo";
			appearance37.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool30.SharedProps.AppearancesLarge.Appearance = appearance37;
			appearance38.Image = ((object)(resources.GetObject("appearance38.Image")));
			buttonTool30.SharedProps.AppearancesSmall.Appearance = appearance38;
			buttonTool30.SharedProps.Caption = "Alinear derecha";
			buttonTool30.SharedProps.Category = "Diseño";
			buttonTool30.SharedProps.ToolTipText = "Alinear derecha";
			appearance39.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool31.SharedProps.AppearancesLarge.Appearance = appearance39;
			appearance40.Image = ((object)(resources.GetObject("appearance40.Image")));
			buttonTool31.SharedProps.AppearancesSmall.Appearance = appearance40;
			buttonTool31.SharedProps.Caption = "Alinear izquierda";
			buttonTool31.SharedProps.Category = "Diseño";
			buttonTool31.SharedProps.ToolTipText = "Alinear izquierda";
			appearance41.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool32.SharedProps.AppearancesLarge.Appearance = appearance41;
			appearance42.Image = ((object)(resources.GetObject("appearance42.Image")));
			buttonTool32.SharedProps.AppearancesSmall.Appearance = appearance42;
			buttonTool32.SharedProps.Caption = "Igualar tamaño horizontal";
			buttonTool32.SharedProps.Category = "Diseño";
			buttonTool32.SharedProps.ToolTipText = "Igualar tamaño horizontal";
			appearance43.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool33.SharedProps.AppearancesLarge.Appearance = appearance43;
			appearance44.Image = ((object)(resources.GetObject("appearance44.Image")));
			buttonTool33.SharedProps.AppearancesSmall.Appearance = appearance44;
			buttonTool33.SharedProps.Caption = "Igualar tamaño vertical";
			buttonTool33.SharedProps.Category = "Diseño";
			buttonTool33.SharedProps.ToolTipText = "Igualar tamaño vertical";
			appearance45.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool34.SharedProps.AppearancesLarge.Appearance = appearance45;
			appearance46.Image = ((object)(resources.GetObject("appearance46.Image")));
			buttonTool34.SharedProps.AppearancesSmall.Appearance = appearance46;
			buttonTool34.SharedProps.Caption = "Igualar ambos tamaños";
			buttonTool34.SharedProps.Category = "Diseño";
			buttonTool34.SharedProps.ToolTipText = "Igualar ambos tamaños";
			appearance47.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool35.SharedProps.AppearancesLarge.Appearance = appearance47;
			appearance48.Image = ((object)(resources.GetObject("appearance48.Image")));
			buttonTool35.SharedProps.AppearancesSmall.Appearance = appearance48;
			buttonTool35.SharedProps.Caption = "Alinear horizontalmente";
			buttonTool35.SharedProps.Category = "Diseño";
			buttonTool35.SharedProps.ToolTipText = "Alinear horizontalmente";
			appearance49.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool36.SharedProps.AppearancesLarge.Appearance = appearance49;
			appearance50.Image = ((object)(resources.GetObject("appearance50.Image")));
			buttonTool36.SharedProps.AppearancesSmall.Appearance = appearance50;
			buttonTool36.SharedProps.Caption = "Alinear verticalmente";
			buttonTool36.SharedProps.Category = "Diseño";
			buttonTool36.SharedProps.ToolTipText = "Alinear verticalmente";
			appearance51.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool37.SharedProps.AppearancesLarge.Appearance = appearance51;
			appearance52.Image = ((object)(resources.GetObject("appearance52.Image")));
			buttonTool37.SharedProps.AppearancesSmall.Appearance = appearance52;
			buttonTool37.SharedProps.Caption = "Alinear centros";
			buttonTool37.SharedProps.Category = "Diseño";
			buttonTool37.SharedProps.ToolTipText = "Alinear centros";
			appearance53.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool38.SharedProps.AppearancesLarge.Appearance = appearance53;
			appearance54.Image = ((object)(resources.GetObject("appearance54.Image")));
			buttonTool38.SharedProps.AppearancesSmall.Appearance = appearance54;
			buttonTool38.SharedProps.Caption = "Voltear izquierda";
			buttonTool38.SharedProps.Category = "Diseño";
			buttonTool38.SharedProps.ToolTipText = "Voltear izquierda";
			appearance55.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool39.SharedProps.AppearancesLarge.Appearance = appearance55;
			appearance56.Image = ((object)(resources.GetObject("appearance56.Image")));
			buttonTool39.SharedProps.AppearancesSmall.Appearance = appearance56;
			buttonTool39.SharedProps.Caption = "Voltear derecha";
			buttonTool39.SharedProps.Category = "Diseño";
			buttonTool39.SharedProps.ToolTipText = "Voltear derecha";
			appearance57.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance57.Image = ((object)(resources.GetObject("appearance57.Image")));
			popupMenuTool8.SharedProps.AppearancesLarge.Appearance = appearance57;
			popupMenuTool8.SharedProps.Caption = "Organizar";
			popupMenuTool8.SharedProps.Category = "Diseño";
			popupMenuTool8.SharedProps.ToolTipText = "Organizar";
			buttonTool42.InstanceProps.IsFirstInGroup = true;
			buttonTool44.InstanceProps.IsFirstInGroup = true;
			popupMenuTool9.InstanceProps.IsFirstInGroup = true;
			popupMenuTool10.InstanceProps.IsFirstInGroup = true;
			popupMenuTool11.InstanceProps.IsFirstInGroup = true;
			popupMenuTool8.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool40,
            buttonTool41,
            buttonTool42,
            buttonTool43,
            buttonTool44,
            buttonTool45,
            popupMenuTool9,
            popupMenuTool10,
            popupMenuTool11});
			appearance58.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance58.Image = ((object)(resources.GetObject("appearance58.Image")));
			buttonTool46.SharedProps.AppearancesLarge.Appearance = appearance58;
			appearance59.Image = ((object)(resources.GetObject("appearance59.Image")));
			buttonTool46.SharedProps.AppearancesSmall.Appearance = appearance59;
			buttonTool46.SharedProps.Caption = "Quitar efectos";
			buttonTool46.SharedProps.Category = "Diseño";
			buttonTool46.SharedProps.ToolTipText = "Quitar efectos";
			appearance60.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance60.Image = ((object)(resources.GetObject("appearance60.Image")));
			buttonTool47.SharedProps.AppearancesLarge.Appearance = appearance60;
			appearance61.Image = ((object)(resources.GetObject("appearance61.Image")));
			buttonTool47.SharedProps.AppearancesSmall.Appearance = appearance61;
			buttonTool47.SharedProps.Caption = "Rotar foto izquierda";
			buttonTool47.SharedProps.Category = "Diseño";
			buttonTool47.SharedProps.ToolTipText = "Rotar foto izquierda";
			appearance62.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance62.Image = ((object)(resources.GetObject("appearance62.Image")));
			buttonTool48.SharedProps.AppearancesLarge.Appearance = appearance62;
			appearance63.Image = ((object)(resources.GetObject("appearance63.Image")));
			buttonTool48.SharedProps.AppearancesSmall.Appearance = appearance63;
			buttonTool48.SharedProps.Caption = "Rotar foto derecha";
			buttonTool48.SharedProps.Category = "Diseño";
			buttonTool48.SharedProps.ToolTipText = "Rotar foto derecha";
			appearance64.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance64.Image = ((object)(resources.GetObject("appearance64.Image")));
			popupMenuTool12.SharedProps.AppearancesLarge.Appearance = appearance64;
			popupMenuTool12.SharedProps.Caption = "Efectos";
			popupMenuTool12.SharedProps.Category = "Diseño";
			popupMenuTool12.SharedProps.ToolTipText = "Efectos";
			buttonTool50.InstanceProps.IsFirstInGroup = true;
			buttonTool52.InstanceProps.IsFirstInGroup = true;
			popupMenuTool12.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool49,
            buttonTool50,
            buttonTool51,
            buttonTool52,
            buttonTool53,
            buttonTool54});
			appearance65.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance65.Image = ((object)(resources.GetObject("appearance65.Image")));
			buttonTool55.SharedProps.AppearancesLarge.Appearance = appearance65;
			appearance66.Image = ((object)(resources.GetObject("appearance66.Image")));
			buttonTool55.SharedProps.AppearancesSmall.Appearance = appearance66;
			buttonTool55.SharedProps.Caption = "Ampliar al 200% ";
			buttonTool55.SharedProps.Category = "Edición";
			buttonTool55.SharedProps.ToolTipText = "Ampliar al 200% ";
			appearance67.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance67.Image = ((object)(resources.GetObject("appearance67.Image")));
			buttonTool56.SharedProps.AppearancesLarge.Appearance = appearance67;
			appearance68.Image = ((object)(resources.GetObject("appearance68.Image")));
			buttonTool56.SharedProps.AppearancesSmall.Appearance = appearance68;
			buttonTool56.SharedProps.Caption = "Ampliar al 150%";
			buttonTool56.SharedProps.Category = "Edición";
			buttonTool56.SharedProps.ToolTipText = "Ampliar al 150%";
			appearance69.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool57.SharedProps.AppearancesLarge.Appearance = appearance69;
			appearance70.Image = ((object)(resources.GetObject("appearance70.Image")));
			buttonTool57.SharedProps.AppearancesSmall.Appearance = appearance70;
			buttonTool57.SharedProps.Caption = "Ver tamaño real";
			buttonTool57.SharedProps.Category = "Edición";
			buttonTool57.SharedProps.ToolTipText = "Ver tamaño real";
			appearance71.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance71.Image = ((object)(resources.GetObject("appearance71.Image")));
			buttonTool58.SharedProps.AppearancesLarge.Appearance = appearance71;
			appearance72.Image = ((object)(resources.GetObject("appearance72.Image")));
			buttonTool58.SharedProps.AppearancesSmall.Appearance = appearance72;
			buttonTool58.SharedProps.Caption = "Reducir al 75%";
			buttonTool58.SharedProps.Category = "Edición";
			buttonTool58.SharedProps.ToolTipText = "Reducir al 75%";
			appearance73.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance73.Image = ((object)(resources.GetObject("appearance73.Image")));
			buttonTool59.SharedProps.AppearancesLarge.Appearance = appearance73;
			appearance74.Image = ((object)(resources.GetObject("appearance74.Image")));
			buttonTool59.SharedProps.AppearancesSmall.Appearance = appearance74;
			buttonTool59.SharedProps.Caption = "Reducir al 50%";
			buttonTool59.SharedProps.Category = "Edición";
			buttonTool59.SharedProps.ToolTipText = "Reducir al 50%";
			appearance75.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool60.SharedProps.AppearancesLarge.Appearance = appearance75;
			appearance76.Image = ((object)(resources.GetObject("appearance76.Image")));
			buttonTool60.SharedProps.AppearancesSmall.Appearance = appearance76;
			buttonTool60.SharedProps.Caption = "Ver toda la hoja";
			buttonTool60.SharedProps.Category = "Edición";
			buttonTool60.SharedProps.ToolTipText = "Ver toda la hoja";
			appearance77.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance77.Image = ((object)(resources.GetObject("appearance77.Image")));
			popupMenuTool13.SharedProps.AppearancesLarge.Appearance = appearance77;
			popupMenuTool13.SharedProps.Caption = "Ver";
			popupMenuTool13.SharedProps.Category = "Edición";
			popupMenuTool13.SharedProps.ToolTipText = "Ver";
			buttonTool62.InstanceProps.IsFirstInGroup = true;
			buttonTool64.InstanceProps.IsFirstInGroup = true;
			buttonTool65.InstanceProps.IsFirstInGroup = true;
			buttonTool67.InstanceProps.IsFirstInGroup = true;
			popupMenuTool13.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool61,
            buttonTool62,
            buttonTool63,
            buttonTool64,
            buttonTool65,
            buttonTool66,
            buttonTool67});
			appearance78.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance78.Image = ((object)(resources.GetObject("appearance78.Image")));
			buttonTool68.SharedProps.AppearancesLarge.Appearance = appearance78;
			appearance79.Image = ((object)(resources.GetObject("appearance79.Image")));
			buttonTool68.SharedProps.AppearancesSmall.Appearance = appearance79;
			buttonTool68.SharedProps.Caption = "Agregar foto";
			buttonTool68.SharedProps.Category = "Edición";
			buttonTool68.SharedProps.ToolTipText = "Agregar marco";
			appearance80.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance80.Image = ((object)(resources.GetObject("appearance80.Image")));
			buttonTool69.SharedProps.AppearancesLarge.Appearance = appearance80;
			appearance81.Image = ((object)(resources.GetObject("appearance81.Image")));
			buttonTool69.SharedProps.AppearancesSmall.Appearance = appearance81;
			buttonTool69.SharedProps.Caption = "Agregar texto";
			buttonTool69.SharedProps.Category = "Edición";
			buttonTool69.SharedProps.ToolTipText = "Agregar texto";
			appearance82.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool70.SharedProps.AppearancesLarge.Appearance = appearance82;
			appearance83.Image = ((object)(resources.GetObject("appearance83.Image")));
			buttonTool70.SharedProps.AppearancesSmall.Appearance = appearance83;
			buttonTool70.SharedProps.Caption = "Copiar";
			buttonTool70.SharedProps.Category = "Edición";
			buttonTool70.SharedProps.ToolTipText = "Copiar";
			appearance84.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool71.SharedProps.AppearancesLarge.Appearance = appearance84;
			appearance85.Image = ((object)(resources.GetObject("appearance85.Image")));
			buttonTool71.SharedProps.AppearancesSmall.Appearance = appearance85;
			buttonTool71.SharedProps.Caption = "Cortar";
			buttonTool71.SharedProps.Category = "Edición";
			buttonTool71.SharedProps.ToolTipText = "Cortar";
			appearance86.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool72.SharedProps.AppearancesLarge.Appearance = appearance86;
			appearance87.Image = ((object)(resources.GetObject("appearance87.Image")));
			buttonTool72.SharedProps.AppearancesSmall.Appearance = appearance87;
			buttonTool72.SharedProps.Caption = "Pegar";
			buttonTool72.SharedProps.Category = "Edición";
			buttonTool72.SharedProps.ToolTipText = "Pegar";
			appearance88.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool73.SharedProps.AppearancesLarge.Appearance = appearance88;
			appearance89.Image = ((object)(resources.GetObject("appearance89.Image")));
			buttonTool73.SharedProps.AppearancesSmall.Appearance = appearance89;
			buttonTool73.SharedProps.Caption = "Eliminar";
			buttonTool73.SharedProps.Category = "Edición";
			buttonTool73.SharedProps.ToolTipText = "Eliminar";
			appearance90.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance90.Image = ((object)(resources.GetObject("appearance90.Image")));
			buttonTool74.SharedProps.AppearancesLarge.Appearance = appearance90;
			appearance91.Image = ((object)(resources.GetObject("appearance91.Image")));
			buttonTool74.SharedProps.AppearancesSmall.Appearance = appearance91;
			buttonTool74.SharedProps.Caption = "Ojos rojos";
			buttonTool74.SharedProps.Category = "Diseño";
			buttonTool74.SharedProps.ToolTipText = "Ojos rojos";
			appearance92.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance92.Image = ((object)(resources.GetObject("appearance92.Image")));
			buttonTool75.SharedProps.AppearancesLarge.Appearance = appearance92;
			appearance93.Image = ((object)(resources.GetObject("appearance93.Image")));
			buttonTool75.SharedProps.AppearancesSmall.Appearance = appearance93;
			buttonTool75.SharedProps.Caption = "Ampliar foto";
			buttonTool75.SharedProps.Category = "Diseño";
			buttonTool75.SharedProps.ToolTipText = "Ampliar foto";
			appearance94.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance94.Image = ((object)(resources.GetObject("appearance94.Image")));
			buttonTool76.SharedProps.AppearancesLarge.Appearance = appearance94;
			appearance95.Image = ((object)(resources.GetObject("appearance95.Image")));
			buttonTool76.SharedProps.AppearancesSmall.Appearance = appearance95;
			buttonTool76.SharedProps.Caption = "Reducir foto";
			buttonTool76.SharedProps.Category = "Diseño";
			buttonTool76.SharedProps.ToolTipText = "Reducir foto";
			appearance96.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance96.Image = ((object)(resources.GetObject("appearance96.Image")));
			buttonTool77.SharedProps.AppearancesLarge.Appearance = appearance96;
			appearance97.Image = ((object)(resources.GetObject("appearance97.Image")));
			buttonTool77.SharedProps.AppearancesSmall.Appearance = appearance97;
			buttonTool77.SharedProps.Caption = "Restaurar encuadre";
			buttonTool77.SharedProps.Category = "Diseño";
			buttonTool77.SharedProps.ToolTipText = "Restaurar encuadre";
			appearance98.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool78.SharedProps.AppearancesLarge.Appearance = appearance98;
			appearance99.Image = ((object)(resources.GetObject("appearance99.Image")));
			buttonTool78.SharedProps.AppearancesSmall.Appearance = appearance99;
			buttonTool78.SharedProps.Caption = "Centrar";
			buttonTool78.SharedProps.Category = "Diseño";
			buttonTool78.SharedProps.ToolTipText = "Centrar";
			appearance100.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool79.SharedProps.AppearancesLarge.Appearance = appearance100;
			appearance101.Image = ((object)(resources.GetObject("appearance101.Image")));
			buttonTool79.SharedProps.AppearancesSmall.Appearance = appearance101;
			buttonTool79.SharedProps.Caption = "Centrar verticalmente";
			buttonTool79.SharedProps.Category = "Diseño";
			buttonTool79.SharedProps.ToolTipText = "Centrar verticalmente";
			appearance102.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool80.SharedProps.AppearancesLarge.Appearance = appearance102;
			appearance103.Image = ((object)(resources.GetObject("appearance103.Image")));
			buttonTool80.SharedProps.AppearancesSmall.Appearance = appearance103;
			buttonTool80.SharedProps.Caption = "Centrar horizontalmente";
			buttonTool80.SharedProps.Category = "Diseño";
			buttonTool80.SharedProps.ToolTipText = "Centrar horizontalmente";
			appearance104.Cursor = System.Windows.Forms.Cursors.Hand;
			popupMenuTool14.SharedProps.AppearancesLarge.Appearance = appearance104;
			appearance105.Image = ((object)(resources.GetObject("appearance105.Image")));
			popupMenuTool14.SharedProps.AppearancesSmall.Appearance = appearance105;
			popupMenuTool14.SharedProps.Caption = "Alinear";
			popupMenuTool14.SharedProps.Category = "Diseño";
			popupMenuTool14.SharedProps.ToolTipText = "Alinear";
			buttonTool85.InstanceProps.IsFirstInGroup = true;
			buttonTool87.InstanceProps.IsFirstInGroup = true;
			popupMenuTool14.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool81,
            buttonTool82,
            buttonTool83,
            buttonTool84,
            buttonTool85,
            buttonTool86,
            buttonTool87});
			appearance106.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance106.Image = ((object)(resources.GetObject("appearance106.Image")));
			popupMenuTool15.SharedProps.AppearancesLarge.Appearance = appearance106;
			appearance107.Image = ((object)(resources.GetObject("appearance107.Image")));
			popupMenuTool15.SharedProps.AppearancesSmall.Appearance = appearance107;
			popupMenuTool15.SharedProps.Caption = "Centrar";
			popupMenuTool15.SharedProps.Category = "Diseño";
			popupMenuTool15.SharedProps.ToolTipText = "Centrar";
			buttonTool90.InstanceProps.IsFirstInGroup = true;
			popupMenuTool15.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool88,
            buttonTool89,
            buttonTool90});
			appearance108.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance108.Image = ((object)(resources.GetObject("appearance108.Image")));
			popupMenuTool16.SharedProps.AppearancesLarge.Appearance = appearance108;
			appearance109.Image = ((object)(resources.GetObject("appearance109.Image")));
			popupMenuTool16.SharedProps.AppearancesSmall.Appearance = appearance109;
			popupMenuTool16.SharedProps.Caption = "Igualar";
			popupMenuTool16.SharedProps.Category = "Diseño";
			popupMenuTool16.SharedProps.ToolTipText = "Igualar";
			buttonTool93.InstanceProps.IsFirstInGroup = true;
			popupMenuTool16.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool91,
            buttonTool92,
            buttonTool93});
			appearance110.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool94.SharedProps.AppearancesLarge.Appearance = appearance110;
			appearance111.Image = ((object)(resources.GetObject("appearance111.Image")));
			buttonTool94.SharedProps.AppearancesSmall.Appearance = appearance111;
			buttonTool94.SharedProps.Caption = "Forma rectangular";
			buttonTool94.SharedProps.Category = "Diseño";
			buttonTool94.SharedProps.ToolTipText = "Forma rectangular";
			appearance112.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool95.SharedProps.AppearancesLarge.Appearance = appearance112;
			appearance113.Image = ((object)(resources.GetObject("appearance113.Image")));
			buttonTool95.SharedProps.AppearancesSmall.Appearance = appearance113;
			buttonTool95.SharedProps.Caption = "Forma circular";
			buttonTool95.SharedProps.Category = "Diseño";
			buttonTool95.SharedProps.ToolTipText = "Forma circular";
			appearance114.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance114.Image = ((object)(resources.GetObject("appearance114.Image")));
			popupMenuTool17.SharedProps.AppearancesLarge.Appearance = appearance114;
			popupMenuTool17.SharedProps.Caption = "Marcos";
			popupMenuTool17.SharedProps.Category = "Diseño";
			popupMenuTool17.SharedProps.ToolTipText = "Marcos";
			buttonTool98.InstanceProps.IsFirstInGroup = true;
			popupMenuTool17.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool96,
            buttonTool97,
            buttonTool98,
            popupMenuTool18,
            popupMenuTool19});
			appearance115.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool99.SharedProps.AppearancesLarge.Appearance = appearance115;
			appearance116.Image = ((object)(resources.GetObject("appearance116.Image")));
			buttonTool99.SharedProps.AppearancesSmall.Appearance = appearance116;
			buttonTool99.SharedProps.Caption = "Quitar bordes";
			buttonTool99.SharedProps.Category = "Diseño";
			buttonTool99.SharedProps.ToolTipText = "Quitar bordes";
			appearance117.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool100.SharedProps.AppearancesLarge.Appearance = appearance117;
			appearance118.Image = ((object)(resources.GetObject("appearance118.Image")));
			buttonTool100.SharedProps.AppearancesSmall.Appearance = appearance118;
			buttonTool100.SharedProps.Caption = "Quitar sombra";
			buttonTool100.SharedProps.Category = "Diseño";
			buttonTool100.SharedProps.ToolTipText = "Quitar sombra";
			appearance119.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool101.SharedProps.AppearancesLarge.Appearance = appearance119;
			appearance120.Image = ((object)(resources.GetObject("appearance120.Image")));
			buttonTool101.SharedProps.AppearancesSmall.Appearance = appearance120;
			buttonTool101.SharedProps.Caption = "Agregar sombra";
			buttonTool101.SharedProps.Category = "Diseño";
			buttonTool101.SharedProps.ToolTipText = "Agregar sombra";
			appearance121.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool102.SharedProps.AppearancesLarge.Appearance = appearance121;
			appearance122.Image = ((object)(resources.GetObject("appearance122.Image")));
			buttonTool102.SharedProps.AppearancesSmall.Appearance = appearance122;
			buttonTool102.SharedProps.Caption = "Borde 1";
			buttonTool102.SharedProps.Category = "Diseño";
			buttonTool102.SharedProps.ToolTipText = "Borde fino";
			appearance123.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool103.SharedProps.AppearancesLarge.Appearance = appearance123;
			appearance124.Image = ((object)(resources.GetObject("appearance124.Image")));
			buttonTool103.SharedProps.AppearancesSmall.Appearance = appearance124;
			buttonTool103.SharedProps.Caption = "Borde 2";
			buttonTool103.SharedProps.Category = "Diseño";
			buttonTool103.SharedProps.ToolTipText = "Borde medio";
			appearance125.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool104.SharedProps.AppearancesLarge.Appearance = appearance125;
			appearance126.Image = ((object)(resources.GetObject("appearance126.Image")));
			buttonTool104.SharedProps.AppearancesSmall.Appearance = appearance126;
			buttonTool104.SharedProps.Caption = "Borde 3";
			buttonTool104.SharedProps.Category = "Diseño";
			buttonTool104.SharedProps.ToolTipText = "Borde grueso";
			appearance127.Cursor = System.Windows.Forms.Cursors.Hand;
			comboBoxTool1.SharedProps.AppearancesLarge.Appearance = appearance127;
			comboBoxTool1.SharedProps.Caption = "Selecionar capa:";
			comboBoxTool1.SharedProps.Category = "Diseño";
			comboBoxTool1.SharedProps.ToolTipText = "Selecciona la capa activa";
			valueList1.DropDownListMinWidth = 0;
			comboBoxTool1.ValueList = valueList1;
			appearance128.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance128.Image = ((object)(resources.GetObject("appearance128.Image")));
			popupMenuTool20.SharedProps.AppearancesLarge.Appearance = appearance128;
			popupMenuTool20.SharedProps.Caption = "Edición";
			popupMenuTool20.SharedProps.Category = "Edición";
			popupMenuTool20.SharedProps.ToolTipText = "Edición";
			buttonTool107.InstanceProps.IsFirstInGroup = true;
			buttonTool110.InstanceProps.IsFirstInGroup = true;
			popupMenuTool20.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool105,
            buttonTool106,
            buttonTool107,
            buttonTool108,
            buttonTool109,
            buttonTool110});
			appearance129.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance129.Image = ((object)(resources.GetObject("appearance129.Image")));
			popupMenuTool21.SharedProps.AppearancesLarge.Appearance = appearance129;
			popupMenuTool21.SharedProps.Caption = "Ajustes";
			popupMenuTool21.SharedProps.Category = "Diseño";
			popupMenuTool21.SharedProps.ToolTipText = "Ajustes";
			buttonTool114.InstanceProps.IsFirstInGroup = true;
			buttonTool116.InstanceProps.IsFirstInGroup = true;
			popupMenuTool21.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool111,
            buttonTool112,
            buttonTool113,
            buttonTool114,
            buttonTool115,
            buttonTool116,
            buttonTool117,
            buttonTool118});
			appearance130.Cursor = System.Windows.Forms.Cursors.Hand;
			popupMenuTool22.SharedProps.AppearancesLarge.Appearance = appearance130;
			appearance131.Image = ((object)(resources.GetObject("appearance131.Image")));
			popupMenuTool22.SharedProps.AppearancesSmall.Appearance = appearance131;
			popupMenuTool22.SharedProps.Caption = "Agregar";
			popupMenuTool22.SharedProps.Category = "Diseño";
			popupMenuTool22.SharedProps.ToolTipText = "Agregar";
			popupMenuTool22.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool119,
            buttonTool120});
			appearance132.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance132.Image = ((object)(resources.GetObject("appearance132.Image")));
			popupMenuTool23.SharedProps.AppearancesLarge.Appearance = appearance132;
			popupMenuTool23.SharedProps.Caption = "Fotos";
			popupMenuTool23.SharedProps.Category = "Diseño";
			popupMenuTool23.SharedProps.ToolTipText = "Fotos";
			buttonTool122.InstanceProps.IsFirstInGroup = true;
			buttonTool123.InstanceProps.IsFirstInGroup = true;
			buttonTool125.InstanceProps.IsFirstInGroup = true;
			buttonTool127.InstanceProps.IsFirstInGroup = true;
			popupMenuTool23.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool121,
            buttonTool122,
            buttonTool123,
            buttonTool124,
            buttonTool125,
            buttonTool126,
            buttonTool127,
            buttonTool128});
			appearance133.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance133.Image = ((object)(resources.GetObject("appearance133.Image")));
			buttonTool129.SharedProps.AppearancesLarge.Appearance = appearance133;
			appearance134.Image = ((object)(resources.GetObject("appearance134.Image")));
			buttonTool129.SharedProps.AppearancesSmall.Appearance = appearance134;
			buttonTool129.SharedProps.Caption = "Quitar ajuste color";
			buttonTool129.SharedProps.Category = "Diseño";
			buttonTool129.SharedProps.ToolTipText = "Quitar ajuste color";
			appearance135.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool130.SharedProps.AppearancesLarge.Appearance = appearance135;
			appearance136.Image = ((object)(resources.GetObject("appearance136.Image")));
			buttonTool130.SharedProps.AppearancesSmall.Appearance = appearance136;
			buttonTool130.SharedProps.Caption = "Hacer horizontal";
			buttonTool130.SharedProps.Category = "Diseño";
			buttonTool130.SharedProps.ToolTipText = "Hacer horizontal";
			appearance137.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool131.SharedProps.AppearancesLarge.Appearance = appearance137;
			appearance138.Image = ((object)(resources.GetObject("appearance138.Image")));
			buttonTool131.SharedProps.AppearancesSmall.Appearance = appearance138;
			buttonTool131.SharedProps.Caption = "Hacer vertical";
			buttonTool131.SharedProps.Category = "Diseño";
			buttonTool131.SharedProps.ToolTipText = "Hacer vertical";
			appearance139.Cursor = System.Windows.Forms.Cursors.Hand;
			popupMenuTool24.SharedProps.AppearancesLarge.Appearance = appearance139;
			popupMenuTool24.SharedProps.Caption = "MenuContextoEditar";
			popupMenuTool24.SharedProps.Category = "Edición";
			buttonTool134.InstanceProps.IsFirstInGroup = true;
			buttonTool137.InstanceProps.IsFirstInGroup = true;
			popupMenuTool25.InstanceProps.IsFirstInGroup = true;
			popupMenuTool24.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool132,
            buttonTool133,
            buttonTool134,
            buttonTool135,
            buttonTool136,
            buttonTool137,
            popupMenuTool25,
            popupMenuTool26,
            popupMenuTool27,
            popupMenuTool28,
            popupMenuTool29,
            popupMenuTool30});
			popupControlContainerTool1.Control = this.paletaColorBordes;
			appearance140.BackColor = System.Drawing.Color.Gray;
			popupControlContainerTool1.PopupAppearance = appearance140;
			appearance141.Cursor = System.Windows.Forms.Cursors.Hand;
			popupControlContainerTool1.SharedProps.AppearancesLarge.Appearance = appearance141;
			appearance142.Image = ((object)(resources.GetObject("appearance142.Image")));
			popupControlContainerTool1.SharedProps.AppearancesSmall.Appearance = appearance142;
			popupControlContainerTool1.SharedProps.Caption = "Color del bode";
			popupControlContainerTool1.SharedProps.Category = "Diseño";
			appearance143.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool138.SharedProps.AppearancesLarge.Appearance = appearance143;
			appearance144.Image = ((object)(resources.GetObject("appearance144.Image")));
			buttonTool138.SharedProps.AppearancesSmall.Appearance = appearance144;
			buttonTool138.SharedProps.Caption = "Activar Viesus";
			buttonTool138.SharedProps.Category = "Diseño";
			buttonTool138.SharedProps.Visible = false;
			appearance145.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool139.SharedProps.AppearancesLarge.Appearance = appearance145;
			appearance146.Image = ((object)(resources.GetObject("appearance146.Image")));
			buttonTool139.SharedProps.AppearancesSmall.Appearance = appearance146;
			buttonTool139.SharedProps.Caption = "Quitar ajuste Viesus";
			buttonTool139.SharedProps.Category = "Diseño";
			buttonTool139.SharedProps.Visible = false;
			appearance147.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool140.SharedProps.AppearancesLarge.Appearance = appearance147;
			appearance148.Image = ((object)(resources.GetObject("appearance148.Image")));
			buttonTool140.SharedProps.AppearancesSmall.Appearance = appearance148;
			buttonTool140.SharedProps.Caption = "Preview Album";
			buttonTool140.SharedProps.Category = "Diseño";
			appearance149.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool141.SharedProps.AppearancesLarge.Appearance = appearance149;
			appearance150.Image = ((object)(resources.GetObject("appearance150.Image")));
			buttonTool141.SharedProps.AppearancesSmall.Appearance = appearance150;
			buttonTool141.SharedProps.Caption = "Quitar máscara";
			buttonTool141.SharedProps.Category = "Diseño";
			appearance151.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool142.SharedProps.AppearancesLarge.Appearance = appearance151;
			appearance152.Image = ((object)(resources.GetObject("appearance152.Image")));
			buttonTool142.SharedProps.AppearancesSmall.Appearance = appearance152;
			buttonTool142.SharedProps.Caption = "Design Tool";
			buttonTool142.SharedProps.Category = "Diseño";
			appearance153.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool143.SharedProps.AppearancesLarge.Appearance = appearance153;
			appearance154.Image = ((object)(resources.GetObject("appearance154.Image")));
			buttonTool143.SharedProps.AppearancesSmall.Appearance = appearance154;
			buttonTool143.SharedProps.Caption = "Drag Tool";
			buttonTool143.SharedProps.Category = "Diseño";
			appearance155.Image = ((object)(resources.GetObject("appearance155.Image")));
			buttonTool144.SharedProps.AppearancesSmall.Appearance = appearance155;
			buttonTool144.SharedProps.Caption = "Encajar dentro del marco";
			buttonTool144.SharedProps.Category = "Diseño";
			appearance156.Image = ((object)(resources.GetObject("appearance156.Image")));
			buttonTool145.SharedProps.AppearancesSmall.Appearance = appearance156;
			buttonTool145.SharedProps.Caption = "Cuadrícula";
			buttonTool145.SharedProps.Category = "Diseño";
			popupMenuTool31.SharedProps.Caption = "Bordes";
			popupMenuTool31.SharedProps.Category = "Diseño";
			popupControlContainerTool2.InstanceProps.IsFirstInGroup = true;
			buttonTool152.InstanceProps.IsFirstInGroup = true;
			popupMenuTool31.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool146,
            buttonTool147,
            buttonTool148,
            buttonTool149,
            buttonTool150,
            buttonTool151,
            popupControlContainerTool2,
            buttonTool152});
			popupMenuTool32.SharedProps.Caption = "Sombra";
			popupMenuTool32.SharedProps.Category = "Diseño";
			popupMenuTool32.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool153,
            buttonTool154});
			appearance157.Image = ((object)(resources.GetObject("appearance157.Image")));
			buttonTool155.SharedProps.AppearancesSmall.Appearance = appearance157;
			buttonTool155.SharedProps.Caption = "Borde 4";
			buttonTool155.SharedProps.Category = "Diseño";
			appearance158.Image = ((object)(resources.GetObject("appearance158.Image")));
			buttonTool156.SharedProps.AppearancesSmall.Appearance = appearance158;
			buttonTool156.SharedProps.Caption = "Borde 5";
			buttonTool156.SharedProps.Category = "Diseño";
			appearance159.Image = ((object)(resources.GetObject("appearance159.Image")));
			buttonTool157.SharedProps.AppearancesSmall.Appearance = appearance159;
			buttonTool157.SharedProps.Caption = "Borde 6";
			buttonTool157.SharedProps.Category = "Diseño";
			appearance160.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance160.Image = ((object)(resources.GetObject("appearance160.Image")));
			buttonTool158.SharedProps.AppearancesLarge.Appearance = appearance160;
			appearance161.Image = ((object)(resources.GetObject("appearance161.Image")));
			buttonTool158.SharedProps.AppearancesSmall.Appearance = appearance161;
			buttonTool158.SharedProps.Caption = "Edicion Avanzada";
			buttonTool158.SharedProps.Category = "Diseño";
			buttonTool158.SharedProps.ToolTipText = "Ajustar color";
			appearance162.Image = ((object)(resources.GetObject("appearance162.Image")));
			buttonTool159.SharedProps.AppearancesSmall.Appearance = appearance162;
			buttonTool159.SharedProps.Caption = "Ajustar Color";
			buttonTool159.SharedProps.Category = "Diseño";
			appearance163.Image = ((object)(resources.GetObject("appearance163.Image")));
			buttonTool160.SharedProps.AppearancesSmall.Appearance = appearance163;
			buttonTool160.SharedProps.Caption = "Ojos rojos automaticos";
			buttonTool160.SharedProps.Category = "Diseño";
			appearance164.Image = ((object)(resources.GetObject("appearance164.Image")));
			buttonTool161.SharedProps.AppearancesSmall.Appearance = appearance164;
			buttonTool161.SharedProps.Caption = "Asignar foto";
			buttonTool161.SharedProps.Category = "Fotos";
			appearance165.Image = ((object)(resources.GetObject("appearance165.Image")));
			buttonTool162.SharedProps.AppearancesSmall.Appearance = appearance165;
			buttonTool162.SharedProps.Caption = "Buscar foto";
			buttonTool162.SharedProps.Category = "Fotos";
			appearance166.Image = ((object)(resources.GetObject("appearance166.Image")));
			buttonTool163.SharedProps.AppearancesSmall.Appearance = appearance166;
			buttonTool163.SharedProps.Caption = "Eliminar foto";
			buttonTool163.SharedProps.Category = "Fotos";
			popupMenuTool33.SharedProps.Caption = "MenuContextoFotos";
			popupMenuTool33.SharedProps.Category = "Fotos";
			buttonTool165.InstanceProps.IsFirstInGroup = true;
			buttonTool167.InstanceProps.IsFirstInGroup = true;
			popupMenuTool33.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool164,
            buttonTool165,
            buttonTool166,
            buttonTool167});
			appearance167.Image = ((object)(resources.GetObject("appearance167.Image")));
			buttonTool168.SharedProps.AppearancesSmall.Appearance = appearance167;
			buttonTool168.SharedProps.Caption = "Buscar siguiente";
			buttonTool168.SharedProps.Category = "Fotos";
			popupMenuTool34.SharedProps.Caption = "MenuContextoPaginas";
			popupMenuTool34.SharedProps.Category = "Paginas";
			popupMenuTool34.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool169,
            buttonTool170,
            buttonTool171,
            buttonTool172});
			appearance168.Image = ((object)(resources.GetObject("appearance168.Image")));
			buttonTool173.SharedProps.AppearancesSmall.Appearance = appearance168;
			buttonTool173.SharedProps.Caption = "Eliminar Pagina";
			buttonTool173.SharedProps.Category = "Paginas";
			appearance169.Image = ((object)(resources.GetObject("appearance169.Image")));
			buttonTool174.SharedProps.AppearancesSmall.Appearance = appearance169;
			buttonTool174.SharedProps.Caption = "Agregar Pagina";
			buttonTool174.SharedProps.Category = "Paginas";
			appearance170.Image = ((object)(resources.GetObject("appearance170.Image")));
			buttonTool175.SharedProps.AppearancesSmall.Appearance = appearance170;
			buttonTool175.SharedProps.Caption = "Mover Pagina Arriba";
			buttonTool175.SharedProps.Category = "Paginas";
			appearance171.Image = ((object)(resources.GetObject("appearance171.Image")));
			buttonTool176.SharedProps.AppearancesSmall.Appearance = appearance171;
			buttonTool176.SharedProps.Caption = "Mover Pagina Abajo";
			buttonTool176.SharedProps.Category = "Paginas";
			appearance172.Cursor = System.Windows.Forms.Cursors.Hand;
			buttonTool177.SharedProps.AppearancesLarge.Appearance = appearance172;
			appearance173.Image = ((object)(resources.GetObject("appearance173.Image")));
			buttonTool177.SharedProps.AppearancesSmall.Appearance = appearance173;
			buttonTool177.SharedProps.Caption = "Variantes";
			buttonTool177.SharedProps.Category = "Diseño";
			appearance174.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance174.Image = ((object)(resources.GetObject("appearance174.Image")));
			buttonTool178.SharedProps.AppearancesLarge.Appearance = appearance174;
			appearance175.Image = ((object)(resources.GetObject("appearance175.Image")));
			buttonTool178.SharedProps.AppearancesSmall.Appearance = appearance175;
			buttonTool178.SharedProps.Caption = "Deshacer";
			buttonTool178.SharedProps.Category = "Edición";
			buttonTool178.SharedProps.CustomizerCaption = "Deshacer";
			buttonTool178.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			buttonTool178.SharedProps.ToolTipText = "Deshacer";
			this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool23,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            buttonTool29,
            buttonTool30,
            buttonTool31,
            buttonTool32,
            buttonTool33,
            buttonTool34,
            buttonTool35,
            buttonTool36,
            buttonTool37,
            buttonTool38,
            buttonTool39,
            popupMenuTool8,
            buttonTool46,
            buttonTool47,
            buttonTool48,
            popupMenuTool12,
            buttonTool55,
            buttonTool56,
            buttonTool57,
            buttonTool58,
            buttonTool59,
            buttonTool60,
            popupMenuTool13,
            buttonTool68,
            buttonTool69,
            buttonTool70,
            buttonTool71,
            buttonTool72,
            buttonTool73,
            buttonTool74,
            buttonTool75,
            buttonTool76,
            buttonTool77,
            buttonTool78,
            buttonTool79,
            buttonTool80,
            popupMenuTool14,
            popupMenuTool15,
            popupMenuTool16,
            buttonTool94,
            buttonTool95,
            popupMenuTool17,
            buttonTool99,
            buttonTool100,
            buttonTool101,
            buttonTool102,
            buttonTool103,
            buttonTool104,
            comboBoxTool1,
            popupMenuTool20,
            popupMenuTool21,
            popupMenuTool22,
            popupMenuTool23,
            buttonTool129,
            buttonTool130,
            buttonTool131,
            popupMenuTool24,
            popupControlContainerTool1,
            buttonTool138,
            buttonTool139,
            buttonTool140,
            buttonTool141,
            buttonTool142,
            buttonTool143,
            buttonTool144,
            buttonTool145,
            popupMenuTool31,
            popupMenuTool32,
            buttonTool155,
            buttonTool156,
            buttonTool157,
            buttonTool158,
            buttonTool159,
            buttonTool160,
            buttonTool161,
            buttonTool162,
            buttonTool163,
            popupMenuTool33,
            buttonTool168,
            popupMenuTool34,
            buttonTool173,
            buttonTool174,
            buttonTool175,
            buttonTool176,
            buttonTool177,
            buttonTool178});
			this.toolbarsManager.UseLargeImagesOnToolbar = true;
			this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
			// 
			// Fill_Panel
			// 
			this.Fill_Panel.Controls.Add(this.panelVistas);
			this.Fill_Panel.Controls.Add(this._Fill_Panel_Toolbars_Dock_Area_Left);
			this.Fill_Panel.Controls.Add(this._Fill_Panel_Toolbars_Dock_Area_Right);
			this.Fill_Panel.Controls.Add(this._Fill_Panel_Toolbars_Dock_Area_Top);
			this.Fill_Panel.Controls.Add(this._Fill_Panel_Toolbars_Dock_Area_Bottom);
			this.Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Fill_Panel.Location = new System.Drawing.Point(0, 138);
			this.Fill_Panel.Name = "Fill_Panel";
			this.Fill_Panel.Size = new System.Drawing.Size(1012, 562);
			this.Fill_Panel.TabIndex = 0;
			// 
			// _Fill_Panel_Toolbars_Dock_Area_Left
			// 
			this._Fill_Panel_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Fill_Panel_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._Fill_Panel_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._Fill_Panel_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
			this._Fill_Panel_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 98);
			this._Fill_Panel_Toolbars_Dock_Area_Left.Name = "_Fill_Panel_Toolbars_Dock_Area_Left";
			this._Fill_Panel_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 464);
			this._Fill_Panel_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
			// 
			// _Fill_Panel_Toolbars_Dock_Area_Right
			// 
			this._Fill_Panel_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Fill_Panel_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._Fill_Panel_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._Fill_Panel_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
			this._Fill_Panel_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1012, 98);
			this._Fill_Panel_Toolbars_Dock_Area_Right.Name = "_Fill_Panel_Toolbars_Dock_Area_Right";
			this._Fill_Panel_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 464);
			this._Fill_Panel_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
			// 
			// _Fill_Panel_Toolbars_Dock_Area_Top
			// 
			this._Fill_Panel_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Fill_Panel_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._Fill_Panel_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._Fill_Panel_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
			this._Fill_Panel_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._Fill_Panel_Toolbars_Dock_Area_Top.Name = "_Fill_Panel_Toolbars_Dock_Area_Top";
			this._Fill_Panel_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1012, 98);
			this._Fill_Panel_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
			// 
			// _Fill_Panel_Toolbars_Dock_Area_Bottom
			// 
			this._Fill_Panel_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Fill_Panel_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._Fill_Panel_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._Fill_Panel_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
			this._Fill_Panel_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 562);
			this._Fill_Panel_Toolbars_Dock_Area_Bottom.Name = "_Fill_Panel_Toolbars_Dock_Area_Bottom";
			this._Fill_Panel_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1012, 0);
			this._Fill_Panel_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
			// 
			// gestorAnimacion
			// 
			this.gestorAnimacion.FramesPerSecond = 25;
			// 
			// pnlHeader
			// 
			this.pnlHeader.BackColor = System.Drawing.Color.White;
			this.pnlHeader.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.Horizontal;
			this.pnlHeader.BordersToDraw = System.Windows.Forms.AnchorStyles.None;
			this.pnlHeader.Controls.Add(this.pnlHeaderHorizontalLine);
			this.pnlHeader.Controls.Add(this.pnlHorizontalLineTop);
			this.pnlHeader.Controls.Add(this.pnlHeaderLeftLogo);
			this.pnlHeader.Controls.Add(this.topPanelPictureRight);
			this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHeader.Location = new System.Drawing.Point(0, 0);
			this.pnlHeader.Name = "pnlHeader";
			this.pnlHeader.Size = new System.Drawing.Size(1012, 108);
			this.pnlHeader.TabIndex = 28;
			// 
			// pnlHeaderHorizontalLine
			// 
			this.pnlHeaderHorizontalLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.pnlHeaderHorizontalLine.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlHeaderHorizontalLine.Location = new System.Drawing.Point(0, 107);
			this.pnlHeaderHorizontalLine.Name = "pnlHeaderHorizontalLine";
			this.pnlHeaderHorizontalLine.Size = new System.Drawing.Size(1012, 1);
			this.pnlHeaderHorizontalLine.TabIndex = 44;
			// 
			// pnlHorizontalLineTop
			// 
			this.pnlHorizontalLineTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlHorizontalLineTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.pnlHorizontalLineTop.Location = new System.Drawing.Point(0, 107);
			this.pnlHorizontalLineTop.Name = "pnlHorizontalLineTop";
			this.pnlHorizontalLineTop.Size = new System.Drawing.Size(1024, 1);
			this.pnlHorizontalLineTop.TabIndex = 1;
			// 
			// pnlHeaderLeftLogo
			// 
			this.pnlHeaderLeftLogo.BackColor = System.Drawing.Color.Transparent;
			this.pnlHeaderLeftLogo.Image = ((System.Drawing.Image)(resources.GetObject("pnlHeaderLeftLogo.Image")));
			this.pnlHeaderLeftLogo.Location = new System.Drawing.Point(0, 0);
			this.pnlHeaderLeftLogo.Name = "pnlHeaderLeftLogo";
			this.pnlHeaderLeftLogo.Size = new System.Drawing.Size(400, 108);
			this.pnlHeaderLeftLogo.TabIndex = 0;
			this.pnlHeaderLeftLogo.TabStop = false;
			// 
			// topPanelPictureRight
			// 
			this.topPanelPictureRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.topPanelPictureRight.BackColor = System.Drawing.Color.Transparent;
			this.topPanelPictureRight.Image = ((System.Drawing.Image)(resources.GetObject("topPanelPictureRight.Image")));
			this.topPanelPictureRight.Location = new System.Drawing.Point(667, 0);
			this.topPanelPictureRight.Name = "topPanelPictureRight";
			this.topPanelPictureRight.Size = new System.Drawing.Size(344, 108);
			this.topPanelPictureRight.TabIndex = 45;
			this.topPanelPictureRight.TabStop = false;
			// 
			// pnlHeaderTitle
			// 
			this.pnlHeaderTitle.BackColor = System.Drawing.Color.White;
			this.pnlHeaderTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlHeaderTitle.BackgroundImage")));
			this.pnlHeaderTitle.Controls.Add(this.pnlHeaderTitleHorizontalLine);
			this.pnlHeaderTitle.Controls.Add(this.panel1);
			this.pnlHeaderTitle.Controls.Add(this.lbHeaderTitle);
			this.pnlHeaderTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 108);
			this.pnlHeaderTitle.Name = "pnlHeaderTitle";
			this.pnlHeaderTitle.Size = new System.Drawing.Size(1012, 30);
			this.pnlHeaderTitle.TabIndex = 29;
			// 
			// pnlHeaderTitleHorizontalLine
			// 
			this.pnlHeaderTitleHorizontalLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.pnlHeaderTitleHorizontalLine.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlHeaderTitleHorizontalLine.Location = new System.Drawing.Point(0, 29);
			this.pnlHeaderTitleHorizontalLine.Name = "pnlHeaderTitleHorizontalLine";
			this.pnlHeaderTitleHorizontalLine.Size = new System.Drawing.Size(1012, 1);
			this.pnlHeaderTitleHorizontalLine.TabIndex = 43;
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.panel1.Location = new System.Drawing.Point(0, 59);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1024, 1);
			this.panel1.TabIndex = 1;
			// 
			// lbHeaderTitle
			// 
			this.lbHeaderTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lbHeaderTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
			this.lbHeaderTitle.Location = new System.Drawing.Point(21, 7);
			this.lbHeaderTitle.Name = "lbHeaderTitle";
			this.lbHeaderTitle.Size = new System.Drawing.Size(780, 16);
			this.lbHeaderTitle.TabIndex = 13;
			this.lbHeaderTitle.Text = "Header title";
			this.lbHeaderTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlFooter
			// 
			this.pnlFooter.BackColor = System.Drawing.Color.White;
			this.pnlFooter.Controls.Add(this.pnlButtonSeparator2);
			this.pnlFooter.Controls.Add(this.pnlButtonSeparator1);
			this.pnlFooter.Controls.Add(this.lbFooterTitle);
			this.pnlFooter.Controls.Add(this.pnlFooterHorizontalLine);
			this.pnlFooter.Controls.Add(this.btnRightButton);
			this.pnlFooter.Controls.Add(this.btnLeftButton);
			this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlFooter.Location = new System.Drawing.Point(0, 700);
			this.pnlFooter.Name = "pnlFooter";
			this.pnlFooter.Size = new System.Drawing.Size(1012, 50);
			this.pnlFooter.TabIndex = 30;
			// 
			// pnlButtonSeparator2
			// 
			this.pnlButtonSeparator2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlButtonSeparator2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlButtonSeparator2.BackgroundImage")));
			this.pnlButtonSeparator2.Location = new System.Drawing.Point(847, 11);
			this.pnlButtonSeparator2.Name = "pnlButtonSeparator2";
			this.pnlButtonSeparator2.Size = new System.Drawing.Size(8, 32);
			this.pnlButtonSeparator2.TabIndex = 38;
			// 
			// pnlButtonSeparator1
			// 
			this.pnlButtonSeparator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.pnlButtonSeparator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlButtonSeparator1.BackgroundImage")));
			this.pnlButtonSeparator1.Location = new System.Drawing.Point(165, 8);
			this.pnlButtonSeparator1.Name = "pnlButtonSeparator1";
			this.pnlButtonSeparator1.Size = new System.Drawing.Size(8, 32);
			this.pnlButtonSeparator1.TabIndex = 37;
			// 
			// lbFooterTitle
			// 
			this.lbFooterTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lbFooterTitle.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbFooterTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
			this.lbFooterTitle.Location = new System.Drawing.Point(182, 13);
			this.lbFooterTitle.Name = "lbFooterTitle";
			this.lbFooterTitle.Size = new System.Drawing.Size(648, 24);
			this.lbFooterTitle.TabIndex = 13;
			this.lbFooterTitle.Text = " footer text";
			this.lbFooterTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnlFooterHorizontalLine
			// 
			this.pnlFooterHorizontalLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.pnlFooterHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlFooterHorizontalLine.Location = new System.Drawing.Point(0, 0);
			this.pnlFooterHorizontalLine.Name = "pnlFooterHorizontalLine";
			this.pnlFooterHorizontalLine.Size = new System.Drawing.Size(1012, 1);
			this.pnlFooterHorizontalLine.TabIndex = 44;
            // 
            // btnRightButton
            // 
            this.btnRightButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance176.BackColor = System.Drawing.Color.Transparent;
            appearance176.BorderColor = System.Drawing.Color.White;
            appearance176.BorderColor3DBase = System.Drawing.Color.Gray;
            appearance176.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance176.Image = ((object)(resources.GetObject("appearance176.Image")));
            appearance176.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance176.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance176.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance176.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.btnRightButton.Appearance = appearance176;
            this.btnRightButton.AppearanceForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.btnRightButton.BackColor = System.Drawing.Color.Transparent;
            this.btnRightButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FormCaptionButton;
            this.btnRightButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRightButton.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRightButton.FontText = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            appearance177.Image = ((object)(resources.GetObject("appearance177.Image")));
            this.btnRightButton.HotTrackAppearance = appearance177;
            this.btnRightButton.HotTrackAppearanceForeColor = System.Drawing.Color.Empty;
            this.btnRightButton.HotTracking = true;
            this.btnRightButton.ImageSize = new System.Drawing.Size(40, 24);
            this.btnRightButton.Location = new System.Drawing.Point(864, 8);
            this.btnRightButton.Name = "btnRightButton";
            this.btnRightButton.ShowFocusRect = false;
            this.btnRightButton.ShowOutline = false;
            this.btnRightButton.Size = new System.Drawing.Size(128, 34);
            this.btnRightButton.SupportThemes = false;
            this.btnRightButton.TabIndex = 46;
            this.btnRightButton.Tag = "RIGHT_BUTTON";
            this.btnRightButton.Text = "Continuar";
            this.btnRightButton.Click += new System.EventHandler(this.btnRightButton_Click);
            // 
            // btnLeftButton
            // 
            this.btnLeftButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance178.BackColor = System.Drawing.Color.Transparent;
            appearance178.BorderColor = System.Drawing.Color.Transparent;
            appearance178.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance178.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance178.Image = ((object)(resources.GetObject("appearance178.Image")));
            appearance178.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance178.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.btnLeftButton.Appearance = appearance178;
            this.btnLeftButton.AppearanceForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.btnLeftButton.BackColor = System.Drawing.Color.Transparent;
            this.btnLeftButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FormCaptionButton;
            this.btnLeftButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLeftButton.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeftButton.FontText = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            appearance179.Image = ((object)(resources.GetObject("appearance179.Image")));
            this.btnLeftButton.HotTrackAppearance = appearance179;
            this.btnLeftButton.HotTrackAppearanceForeColor = System.Drawing.Color.Empty;
            this.btnLeftButton.HotTracking = true;
            this.btnLeftButton.ImageSize = new System.Drawing.Size(40, 24);
            this.btnLeftButton.Location = new System.Drawing.Point(13, 8);
            this.btnLeftButton.Name = "btnLeftButton";
            this.btnLeftButton.ShowFocusRect = false;
            this.btnLeftButton.ShowOutline = false;
            this.btnLeftButton.Size = new System.Drawing.Size(139, 34);
            this.btnLeftButton.SupportThemes = false;
            this.btnLeftButton.TabIndex = 45;
            this.btnLeftButton.Tag = "LEFT_BUTTON";
            this.btnLeftButton.Text = "Cancelar";
            this.btnLeftButton.Click += new System.EventHandler(this.btnLeftButton_Click);
            // 
            // ButtonRight2
            // 
            this.ButtonRight2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance180.BackColor = System.Drawing.Color.Transparent;
            appearance180.BorderColor = System.Drawing.Color.Transparent;
            appearance180.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance180.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance180.Image = ((object)(resources.GetObject("appearance180.Image")));
            appearance180.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance180.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ButtonRight2.Appearance = appearance180;
            this.ButtonRight2.AppearanceForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.ButtonRight2.BackColor = System.Drawing.Color.Transparent;
            this.ButtonRight2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FormCaptionButton;
            this.ButtonRight2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonRight2.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonRight2.FontText = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.ButtonRight2.HotTrackAppearanceForeColor = System.Drawing.Color.Empty;
            this.ButtonRight2.HotTracking = true;
            this.ButtonRight2.ImageSize = new System.Drawing.Size(40, 24);
            this.ButtonRight2.Location = new System.Drawing.Point(11, 8);
            this.ButtonRight2.Name = "ButtonRight2";
            this.ButtonRight2.ShowFocusRect = false;
            this.ButtonRight2.ShowOutline = false;
            this.ButtonRight2.Size = new System.Drawing.Size(157, 34);
            this.ButtonRight2.SupportThemes = false;
            this.ButtonRight2.TabIndex = 35;
            this.ButtonRight2.Tag = "CANCELAR";
            this.ButtonRight2.Text = "Cancelar";
            // 
            // ButtonRight1
            // 
            this.ButtonRight1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance181.BackColor = System.Drawing.Color.Transparent;
            appearance181.BorderColor = System.Drawing.Color.White;
            appearance181.BorderColor3DBase = System.Drawing.Color.Gray;
            appearance181.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance181.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance181.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance181.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance181.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ButtonRight1.Appearance = appearance181;
            this.ButtonRight1.AppearanceForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.ButtonRight1.BackColor = System.Drawing.Color.Transparent;
            this.ButtonRight1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FormCaptionButton;
            this.ButtonRight1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonRight1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonRight1.FontText = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.ButtonRight1.HotTrackAppearanceForeColor = System.Drawing.Color.Empty;
            this.ButtonRight1.Location = new System.Drawing.Point(0, 0);
            this.ButtonRight1.Name = "ButtonRight1";
            this.ButtonRight1.TabIndex = 0;
			// 
			// FormIDeskAlbum
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1012, 750);
			this.Controls.Add(this.Fill_Panel);
			this.Controls.Add(this.pnlHeaderTitle);
			this.Controls.Add(this.pnlHeader);
			this.Controls.Add(this.pnlFooter);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormIDeskAlbum";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Fenvavik iDesk Album";
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.panelVistas.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
			this.Fill_Panel.ResumeLayout(false);
			this.pnlHeader.ResumeLayout(false);
			this.pnlHeaderTitle.ResumeLayout(false);
			this.pnlFooter.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion //Métodos de soporte a la generación del código

    }
}
