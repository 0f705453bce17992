-- Stand-in for the in-game library module "dxoverlay", which cannot be had here; not the real one.
-- Only what the generated mission script calls: init(). There is no overlay to start here.

function init()
end
