// Client control of an editable grid: a click on a row of class "editable" starts that row's edit,
// as its edit link would.
Type.registerNamespace('CALBEREL.GUI.Web.Configuration');

CALBEREL.GUI.Web.Configuration.Grid = function (element) {
    CALBEREL.GUI.Web.Configuration.Grid.initializeBase(this, [element]);
};

CALBEREL.GUI.Web.Configuration.Grid.prototype = {
    initialize: function () {
        CALBEREL.GUI.Web.Configuration.Grid.callBaseMethod(this, 'initialize');
        $addHandlers(this.get_element(), { click: this._onClick }, this);
    },
    dispose: function () {
        $clearHandlers(this.get_element());
        CALBEREL.GUI.Web.Configuration.Grid.callBaseMethod(this, 'dispose');
    },
    _onClick: function (e) {
        var target = e.target;
        if (target.tagName === 'A' || target.tagName === 'INPUT')
            return;
        while (target && target.tagName !== 'TR')
            target = target.parentNode;
        if (target && Sys.UI.DomElement.containsCssClass(target, 'editable')) {
            var edit = target.getElementsByTagName('a')[0];
            if (edit)
                eval(decodeURIComponent(edit.href.replace(/^javascript:/, '')));
        }
    }
};

CALBEREL.GUI.Web.Configuration.Grid.registerClass('CALBEREL.GUI.Web.Configuration.Grid', Sys.UI.Control);
