/*
 * Exposes the data-protection core to the launcher as a slide-out menu. Ready becomes true in one
 * of two ways: the core initializes while the loader is running, or an enable message later
 * arrives through the message filter. In the second case the container is also asked to rebuild
 * the menu.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Timers;

using Framework.PluginInterface;
using Framework.UIComponent;
using Egis.eDataSecurity.Common.APWrapper;
using Egis.eDataSecurity.Common.APWrapper.Msg;

namespace Egis.eDataSecurity.Plugin
{
  public class eDSPlugin : ISlideMenu
  {
    //
    //Plugin Infomation
    //
    public int ID
    {
      get{ return Plugin.ID;}
    }

    public bool Ready
    {
      get{ return SlideMenuReady;}
    }

    public UILayoutEnum Type
    {
      get{ return UILayoutEnum.SlideMenu;}
    }

    /// <summary>
    /// Update Priority Menu
    /// </summary>
    public event UpdateHandler OnUpdateMenu;

    /// <summary>
    /// The menu is created lazily from the core. The Disposed handler clears the field, so the next
    /// read builds a fresh menu, for example after CloseMenu.
    /// </summary>
    public BaseMenu Menu
    {
      get{
        if( SlideMenu == null)
        {
          SlideMenu = Plugin.GetWidget();
          if( SlideMenu != null)
          {
            SlideMenu.Disposed += (sender,e) => SlideMenu=null;
          }
        }
        return SlideMenu;
      }
    }

    public void CloseMenu()
    {
      if( SlideMenu != null)
      {
        SlideMenu.Dispose();
      }
    }

    public void HideMenu()
    {
      if( SlideMenu != null)
      {
        SlideMenu.HideMenu();
      }
    }

    public void ShowMenu(uint edge, System.Drawing.Point startPostion)
    {
      if( SlideMenu != null)
      {
        SlideMenu.Location = startPostion;
        SlideMenu.ShowMenu(edge, BaseMenu.InsideLayout.Left);
      }
    }

    private eDSCore Plugin;
    private BaseMenu SlideMenu;
    private bool SlideMenuReady;


    public eDSPlugin()
    {
      Plugin = new eDSCore();
      if( Plugin != null && Plugin.Init(null) )
      {
        SlideMenuReady = ApFinder.IsLoaderRunning();
      }

      //If eDS not include ap_settingbackup, Apply eDS message filter
      if( !SlideMenuReady && !SysEnv.IsGuest() )
      {
        // The filter is installed only when the plugin is not ready and the user is not a guest,
        // and it routes messages to PluginMsgProc.
        Application.AddMessageFilter(new eDSMsg( PluginMsgProc ) );
      }

    }//eDataSecurityPlugin

    private void PluginMsgProc(Message Msg)
    {
      if ( eDSMsg.EqualsMsg( Msg, eDSMsg.Enable_Plugin ))
      {
        // Once enabled, the plugin stays ready, and the container is told to refresh only its
        // menu.
        SlideMenuReady = true;
        if( OnUpdateMenu != null)
        {
          //Notify Plugin Container to update Menu.
          UpdateEventArgs args = new UpdateEventArgs(ID);
          args.UpdateObjects.Add(UpdateObject.Menu);
          OnUpdateMenu( this, args );
        }
      }
    }
  }//Class eDataSectityPlugin
}
