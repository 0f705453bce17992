-- Stand-in for the in-game library module "logger", which cannot be had here; not the real one.
-- Only what the generated mission script calls: Logger:getLogger(name) and logger:info(text).

function getLogger(self, name)
	local logger = {}
	function logger:info(text)
		print(name .. " INFO " .. text)
	end
	return logger
end
